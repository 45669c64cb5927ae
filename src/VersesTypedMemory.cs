/*
 * Remembers which verses have been typed as a nested dictionary keyed by Bible id, book, chapter
 * and verse, persisted with ES3 under the key "Bibles". It is loaded in Start and written back
 * only in OnDisable, so additions and deletions in between live in memory until then. The delete
 * methods remove a chapter, book or whole Bible chosen by BibleBrain's active selection and report
 * through versesDeleted.
 */
using System.Collections.Generic;
using UnityEngine;

public class VersesTypedMemory : MonoBehaviour
{
    //string: bibleId, string: bookName, int: chapter and verse
    public Dictionary<string, Dictionary<string, Dictionary<int, Dictionary<int, bool>>>> Bibles = 
        new Dictionary<string, Dictionary<string, Dictionary<int, Dictionary<int, bool>>>>();

    [SerializeField] private BibleBrain bibleBrain;
    /// <summary>
    /// Each delete method resets versesDeleted to false first and sets it true only when something
    /// was removed; DeleteAll always sets it true.
    /// </summary>
    public bool versesDeleted;
    // Start is called before the first frame update
    void Start()
    {
        LoadDictionary();
    }
    
    void OnDisable()
    {
        SaveDictionary();
    }

    private void LoadDictionary()
    {
        // Without a saved key, the empty dictionary created at field initialisation stays in use.
        if (ES3.KeyExists("Bibles"))
        {
            Bibles = ES3.Load<Dictionary<string, Dictionary<string, Dictionary<int, Dictionary<int, bool>>>>>("Bibles");
        }
    }

    private void SaveDictionary()
    {
        ES3.Save<Dictionary<string, Dictionary<string, Dictionary<int, Dictionary<int, bool>>>>>("Bibles", Bibles);
    }

    /// <summary>
    /// Returns true when the verse key exists at every level; the stored bool is not read, so any
    /// entry counts as typed. The first missing level returns false.
    /// </summary>
    public bool CheckIfVerseWasTyped(string bibleId, string book, int chapter, int verse)
    {
        if (Bibles.TryGetValue(bibleId, out var bookDict))
        {
            if (Bibles[bibleId].TryGetValue(book, out var chapterDict))
            {
                if (Bibles[bibleId][book].TryGetValue(chapter, out var verseDict))
                {
                    if (Bibles[bibleId][book][chapter].TryGetValue(verse, out bool value))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Creates each missing level on demand and stores true for the verse; when the chapter already
    /// exists, TryAdd leaves a duplicate verse unchanged instead of throwing.
    /// </summary>
    public void AddTypedVerseToBiblesDictionary(string bibleId, string book, int chapter, int verse)
    {
        if (Bibles.ContainsKey(bibleId))
        {
            if (Bibles[bibleId].ContainsKey(book))
            {
                if (Bibles[bibleId][book].ContainsKey(chapter))
                {
                    Bibles[bibleId][book][chapter].TryAdd(verse, true);
                }
                else
                {
                    Bibles[bibleId][book].Add(chapter, new Dictionary<int, bool>());
                    Bibles[bibleId][book][chapter].Add(verse, true);
                }
            }
            else
            {
                Bibles[bibleId].Add(book, new Dictionary<int, Dictionary<int, bool>>());
                Bibles[bibleId][book].Add(chapter, new Dictionary<int, bool>());
                Bibles[bibleId][book][chapter].Add(verse, true);
            }
            
        }
        else
        {
            Bibles.Add(bibleId, new Dictionary<string, Dictionary<int, Dictionary<int, bool>>>());
            Bibles[bibleId].Add(book, new Dictionary<int, Dictionary<int, bool>>());
            Bibles[bibleId][book].Add(chapter, new Dictionary<int, bool>());
            Bibles[bibleId][book][chapter].Add(verse, true);
        }
    }

    /// <summary>
    /// Removes the whole chapter entry for the active Bible and book; the first absent key stops
    /// the search and shows a 4-second yellow message naming that level.
    /// </summary>
    public void DeleteCurrentChapter()
    {
        versesDeleted = false;
        if (Bibles.ContainsKey(bibleBrain.activeBibleId))
        {
            if (Bibles[bibleBrain.activeBibleId].ContainsKey(bibleBrain.activeBookID))
            {
                if (Bibles[bibleBrain.activeBibleId][bibleBrain.activeBookID].ContainsKey(bibleBrain.activeChapter))
                {
                    Bibles[bibleBrain.activeBibleId][bibleBrain.activeBookID].Remove(bibleBrain.activeChapter);
                    versesDeleted = true;
                }
                else
                {
                    bibleBrain.InformationMessageTemporary(
                        "Nothing to delete for this chapter of this book for this Bible", 4, Color.yellow);
                }
            }
            else
            {
                bibleBrain.InformationMessageTemporary("Nothing to delete in this book for this Bible", 4, Color.yellow);
            }
        }
        else
        {
            bibleBrain.InformationMessageTemporary("Nothing to delete for this Bible", 4, Color.yellow);
        }

        
    }

    /// <summary>
    /// Removes every chapter of the active book for the active Bible, or reports which level was
    /// absent.
    /// </summary>
    public void DeleteCurrentBook()
    {
        versesDeleted = false;
        if (Bibles.ContainsKey(bibleBrain.activeBibleId))
        {
            if (Bibles[bibleBrain.activeBibleId].ContainsKey(bibleBrain.activeBookID))
            {
                Bibles[bibleBrain.activeBibleId].Remove(bibleBrain.activeBookID);
                versesDeleted = true;
            }
            else
            {
                bibleBrain.InformationMessageTemporary("Nothing to delete in this book for this Bible", 4, Color.yellow);
            }
        }
        else
        {
            bibleBrain.InformationMessageTemporary("Nothing to delete for this Bible", 4, Color.yellow);

        }
    }

    /// <summary>
    /// Removes all books of the active Bible, or reports that it has no entries.
    /// </summary>
    public void DeleteCurrentBible()
    {
        versesDeleted = false;
        if (Bibles.ContainsKey(bibleBrain.activeBibleId))
        {
            Bibles.Remove(bibleBrain.activeBibleId);
            versesDeleted = true;
        }
        else
        {
            bibleBrain.InformationMessageTemporary("Nothing to delete for this Bible", 4, Color.yellow);
        }
    }

    /// <summary>
    /// Empties the whole store and reports success even when it was already empty.
    /// </summary>
    public void DeleteAll()
    {
        Bibles.Clear();
         versesDeleted = true;
         bibleBrain.InformationMessageTemporary("Cleared all remembered verses.", 4, Color.yellow);
    }




    private void PrintDictionary()
    {
        foreach(KeyValuePair<string, Dictionary<string, Dictionary<int, Dictionary<int, bool>>>> item in Bibles)
        {
        }
    }
}

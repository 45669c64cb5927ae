/*
 * Makes one chapter button show its chapter. A click records the chapter and book on BibleBrain
 * and asks it to display those verses, while selecting the button asks BibleBrain to scroll the
 * chapter list.
 */
using Torvitro;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ChapterButtons : MonoBehaviour, ISelectHandler
{
    public string bookName;
    public string book_id;
    public int chapter;
    private BibleBrain _bibleBrain;

    void Start()
    {
        _bibleBrain = FindObjectOfType<BibleBrain>();
        GetComponent<Button>().onClick.AddListener(ShowBibleText);
    }

    void ShowBibleText()
    {
        // Clears the "* " marker a book click may have set; the chapter and book are stored on
        // BibleBrain before ShowVerses is called.
        _bibleBrain.infoTextPrefix = "";
        _bibleBrain.SetClickedChapterText($"{bookName}: {chapter}");
        _bibleBrain.clickedChapter = chapter;
        _bibleBrain.clickedBookID = book_id;
        _bibleBrain.clickedBookName = bookName;
        _bibleBrain.ShowVerses(book_id, chapter);


    }
    public void OnSelect(BaseEventData eventData)
    {
        _bibleBrain.ChapterAutoScroll(chapter);
    }
}

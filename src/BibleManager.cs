/*
 * Coordinates the app's popup windows and its verse-memory settings. A single confirmation menu
 * serves six actions: turning verse memory on or off, and forgetting typed verses for the current
 * chapter, book, Bible or all Bibles. Each request stores its action in _context, writes the menu
 * text and opens the menu. The OK or Cancel handler then acts on that stored value and resets it
 * to noContext. Escape closes every open popup, one-step undo is kept for the clicked language,
 * Bible, book and chapter labels, and a change to the page dropdown makes BibleBrain fetch that
 * page of languages.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BibleManager : MonoBehaviour
{
    [SerializeField] BibleBrain bibleBrain;
    [SerializeField] VersesTypedMemory versesTypedMemory;
    [SerializeField] GameObject quitWindow;
    [SerializeField] GameObject inputFieldContextMenu;
    [SerializeField] GameObject delete_ContextMenu;
    [SerializeField] Text delete_ContextMenuText;
    [SerializeField] TextMeshProUGUI delete_CntxMenuTmpTxt;
    [SerializeField] GameObject foregroundPanel;
    
    [SerializeField] Toggle VerseMemoryToggle;
    [SerializeField] GameObject typingVerses;
    [SerializeField] GameObject deleteVerseMemoryParent;
    /// <summary>
    /// Set by ContextCancelBtnClicked just before it flips the toggle back, so the OnValueChanged
    /// call caused by that flip is swallowed by ToggleVerseMemory instead of staging the opposite
    /// action.
    /// </summary>
    bool _verseMemToggleSetByCancelButton;

    [SerializeField] TMP_Dropdown langPages;

    /// <summary>
    /// Label text from before the last Update call for each label, giving one step of undo; only
    /// the most recent previous value is kept, and it is null until the first update.
    /// </summary>
    string previousClickedLang, previousClickedBible, previousClickedChapter, previousClickedBook;
    [SerializeField] Text clickedLang, clickedBible, clickedChapter, clickedBook;
    /// <summary>
    /// Names the action waiting for confirmation in the shared delete menu; noContext means nothing
    /// is pending.
    /// </summary>
    enum ClearDictContext { toggleOn, toggleOff, chapter, book, bible, all, noContext }

    ClearDictContext _context;


    void Awake()
    {
    }

    void Start()
    {
    }

    void Update()
    {
        // Escape is polled every frame and closes whatever popups are open.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ExitPopUpMenu();
        }
    }

    /// <summary>
    /// Closes each open popup in a fixed order. The input-field menu and the delete menu run their
    /// cancel logic before being hidden, so a pending verse-memory toggle is put back instead of
    /// showing a state that was never applied. The testament menu is hidden without a check, and
    /// the foreground panel goes last.
    /// </summary>
    public void ExitPopUpMenu()
    {
        if (quitWindow.activeSelf)
        {
            quitWindow.SetActive(false);
        }

        if (inputFieldContextMenu.activeSelf)
        {
            bibleBrain.ContextMenuCancelButtonClicked();
            inputFieldContextMenu.SetActive(false);
        }

        if (delete_ContextMenu.activeSelf)
        {
            ContextCancelBtnClicked();
            delete_ContextMenu.SetActive(false);
        }

        bibleBrain.HideSwitchTestamentContextMenu();

        if (foregroundPanel.activeSelf)
        {
            foregroundPanel.SetActive(false);
        }
    }


    public void PlayerSelectedLangPage()
    {
        // Index 0 is ignored and only indices 1 to 33 are used; the index becomes the page number
        // in the request link, so index 4 requests page 4.
        int selected = langPages.value;
        if (selected > 0 && selected <= 33)
        {
            string link = $"https://4.dbt.io/api/languages?page={selected}&v=4&set_type_code=text_plain&key=";

            bibleBrain.GetPageOfLanguages(link, false);
        }
    }

    public void SetVerseMemoryToggle(bool isTurnedOn)
    {
        VerseMemoryToggle.isOn = isTurnedOn;
    }

    public bool GetVerseMemoryToggleIsOn()
    {
        return VerseMemoryToggle.isOn;
    }

    /// <summary>
    /// When rememberVersesBoolSetInStartMethod is true, the change came from startup code, so the
    /// new state is applied at once. Otherwise the user clicked, and the change is only staged as
    /// toggleOn or toggleOff in the confirmation menu until OK applies it.
    /// </summary>
    public void ToggleVerseMemory() //attached *to toggle in inspector
    {
        // to prevent methods below being performed by Toggle.OnValueChanged using Toggle.isOn value is onValueChanged;
        if (_verseMemToggleSetByCancelButton)
        {
            _verseMemToggleSetByCancelButton = false;
            return;
        }

        if (VerseMemoryToggle.isOn)
        {
            if (bibleBrain.rememberVersesBoolSetInStartMethod == false)
            {
                // Skipped while the menu is already open, so another action pending in _context is
                // not overwritten.
                if (delete_ContextMenu.activeSelf == false)
                {
                    _context = ClearDictContext.toggleOn;
                    ActivateContextMenu();
                    SetContextMenuText("Word2 will remember each verse you type and show " +
                        "it as typed (brighter text) so you can see your progress.");
                }
            }
            else
            {
                bibleBrain.rememberVerses = true;
                // The delete buttons under deleteVerseMemoryParent are only shown while typing
                // mode is on.
                if (bibleBrain.TypingIsOn())
                {
                    deleteVerseMemoryParent.SetActive(true);
                }
                // Clearing the flag after the first startup-driven change sends every later change
                // through the confirmation menu.
                bibleBrain.rememberVersesBoolSetInStartMethod = false;
            }
        }

        else
        {
            if (bibleBrain.rememberVersesBoolSetInStartMethod == false)
            {
                if (delete_ContextMenu.activeSelf == false)
                {
                    _context = ClearDictContext.toggleOff;
                    ActivateContextMenu();
                    SetContextMenuText("Word2 will stop remembering new verses you type and stop displaying verses " +
                        "you have already typed. If you want Word2 to also forget the verses you have already typed, " +
                        "click one of the trash icons; see their tooltips for more info.");
                }

            }
            else
            {
                bibleBrain.rememberVerses = false;

                if (bibleBrain.TypingIsOn())
                {
                    Debug.Log("click to see");
                    deleteVerseMemoryParent.SetActive(false);
                }
                bibleBrain.rememberVersesBoolSetInStartMethod = false;
            }
        }
    }

    /// <summary>
    /// The four Clear handlers only stage a delete: each sets its context and text, and nothing is
    /// removed until ContextMenuOKBtnClicked runs.
    /// </summary>
    public void ClearChapterButtonClicked() //on *ClearButton Clicked
    {
        _context = ClearDictContext.chapter;
        ActivateContextMenu();
        SetContextMenuText($"Forget the verses you typed in chapter {bibleBrain.activeChapter} " +
            $"of {bibleBrain.activeBookID} for the current Bible ({bibleBrain.activeBibleId})? " +
            $"Verses will appear as untyped verses. Does not decrease verses-typed count. This cannot be undone.");
    }

    public void ClearBookButtonClicked()
    {
        _context = ClearDictContext.book;
        ActivateContextMenu();
        SetContextMenuText($"Forget the verses you typed for the book {bibleBrain.activeBookID} " +
            $"in the current Bible ({bibleBrain.activeBibleId})? Verses will appear as untyped verses. " +
            $"Does not decrease verses-typed count. This cannot be undone.");
    }


    public void ClearBibleButtonClicked()
    {
        _context = ClearDictContext.bible;
        ActivateContextMenu();
        SetContextMenuText($"Forget the verses you typed for the current Bible ({bibleBrain.activeBibleId})? " +
            $"Verses will appear as untyped verses. Does not decrease verses-typed count. This cannot be undone.");
    }

    public void ClearAllButtonClicked() //attached in inspector
    {
        _context = ClearDictContext.all;
        ActivateContextMenu();
        SetContextMenuText("Forget the verses you typed for all Bibles? " +
            $"Verses will appear as untyped verses. Does not decrease verses-typed count. This cannot be undone.");
    }


    /// <summary>
    /// Carries out the staged action. Toggle cases set rememberVerses, store the choice under the
    /// "_rememberVerses" key, and show or hide the delete buttons when typingVerses is active.
    /// Delete cases call the matching VersesTypedMemory method. Only if that raised versesDeleted
    /// do they show a temporary message with duration 6 and reload the typing verses. The flag is
    /// reset here, so a later delete that removes nothing does not report a stale success.
    /// </summary>
    public void ContextMenuOKBtnClicked()
    {
        switch (_context)
        {
            case ClearDictContext.noContext:
                DeactivateContextMenu();
                bibleBrain.InformationMessageTemporary("No action taken", 3, Color.yellow);
                break;

            case ClearDictContext.toggleOn:
                bibleBrain.rememberVerses = true;
                ES3.Save("_rememberVerses", true);
                if (typingVerses.activeSelf)
                {
                    deleteVerseMemoryParent.SetActive(true);
                }
                DeactivateContextMenu();
                // Every branch ends in noContext, so a further OK press cannot repeat the action.
                _context = ClearDictContext.noContext;
                break;

            case ClearDictContext.toggleOff:
                bibleBrain.rememberVerses = false;
                ES3.Save("_rememberVerses", false);
                if (typingVerses.activeSelf)
                {
                    deleteVerseMemoryParent.SetActive(false);
                }
                DeactivateContextMenu();
                _context = ClearDictContext.noContext;
                break;

            case ClearDictContext.chapter:
                versesTypedMemory.DeleteCurrentChapter();
                DeactivateContextMenu();
                if (versesTypedMemory.versesDeleted)
                {
                    bibleBrain.InformationMessageTemporary("Chapter cleared for current Bible; verses will now appear untyped",
                        6, Color.yellow);
                    versesTypedMemory.versesDeleted = false;
                    bibleBrain.ReloadTypingVerses();
                }
                _context = ClearDictContext.noContext;
                break;

            case ClearDictContext.book:
                versesTypedMemory.DeleteCurrentBook();
                DeactivateContextMenu();
                if (versesTypedMemory.versesDeleted)
                {
                    bibleBrain.InformationMessageTemporary("Book cleared for current Bible; verses will now appear untyped",
                        6, Color.yellow);
                    versesTypedMemory.versesDeleted = false;
                    bibleBrain.ReloadTypingVerses();
                }
                
                _context = ClearDictContext.noContext;
                break;

            case ClearDictContext.bible:
                versesTypedMemory.DeleteCurrentBible();
                DeactivateContextMenu();
                if (versesTypedMemory.versesDeleted)
                {
                    bibleBrain.InformationMessageTemporary("Current Bible cleared; verses will now appear untyped",
                        6, Color.yellow);
                    versesTypedMemory.versesDeleted = false;
                    bibleBrain.ReloadTypingVerses();
                }
                _context = ClearDictContext.noContext;
                break;

            case ClearDictContext.all:
                versesTypedMemory.DeleteAll();
                DeactivateContextMenu();
                if (versesTypedMemory.versesDeleted)
                {
                    bibleBrain.InformationMessageTemporary("All Bibles cleared; verses will now appear untyped",
                        6, Color.yellow);
                    versesTypedMemory.versesDeleted = false;
                    bibleBrain.ReloadTypingVerses();
                }
                _context = ClearDictContext.noContext;
                break;
        }
    }

    /// <summary>
    /// Discards the staged action. For the toggle cases the toggle is put back to its prior value.
    /// The guard flag is raised first because setting isOn to a new value fires OnValueChanged,
    /// which would otherwise call ToggleVerseMemory and reopen the menu.
    /// </summary>
    public void ContextCancelBtnClicked()
    {
        switch (_context)
        {
            case ClearDictContext.noContext:
                DeactivateContextMenu();
                break;

            case ClearDictContext.toggleOn:
                _verseMemToggleSetByCancelButton = true;
                VerseMemoryToggle.isOn = false;
                DeactivateContextMenu();
                _context = ClearDictContext.noContext;
                break;

            case ClearDictContext.toggleOff:
                _verseMemToggleSetByCancelButton = true;
                VerseMemoryToggle.isOn = true;
                DeactivateContextMenu();
                _context = ClearDictContext.noContext;
                break;

            case ClearDictContext.chapter:
                DeactivateContextMenu();
                _context = ClearDictContext.noContext;
                break;

            case ClearDictContext.book:
                DeactivateContextMenu();
                _context = ClearDictContext.noContext;
                break;

            case ClearDictContext.bible:
                DeactivateContextMenu();
                _context = ClearDictContext.noContext;
                break;

            case ClearDictContext.all:
                DeactivateContextMenu();
                _context = ClearDictContext.noContext;
                break;
        }
    }

    /// <summary>
    /// Shows the menu together with the foreground panel behind it; DeactivateContextMenu hides
    /// both.
    /// </summary>
    public void ActivateContextMenu()
    {
        foregroundPanel.SetActive(true);
        delete_ContextMenu.SetActive(true);

    }

    public void DeactivateContextMenu()
    {
        foregroundPanel.SetActive(false);
        delete_ContextMenu.SetActive(false);
    }

    /// <summary>
    /// Writes to the legacy Text or the TextMeshPro label depending on the static
    /// BibleBrain.UsingOldUi, so only the label of the UI in use gets the message.
    /// </summary>
    public void SetContextMenuText(string msg)
    {
        if (BibleBrain.UsingOldUi)
        {
            delete_ContextMenuText.text = msg;
        }
        else
        {
            delete_CntxMenuTmpTxt.text = msg;
        }
    }

    /// <summary>
    /// Each Update stores the current label text before replacing it, and the matching Revert
    /// restores that stored value. Two updates in a row lose the first value: after A, then B, then
    /// C, Revert gives B, and a second Revert gives B again.
    /// </summary>
    public void UpdateClickedLangText(string lang)
    {
        previousClickedLang = clickedLang.text;
        clickedLang.text = lang;
    }

    public void RevertClickedLangText()
    {
        clickedLang.text = previousClickedLang;
    }

    public void UpdateClickedBibleText(string bible)
    {
        previousClickedBible = clickedBible.text;
        clickedBible.text = bible;
    }

    public void RevertClickedBibleText()
    {
        clickedBible.text = previousClickedBible;
    }

    public void UpdateClickedChapterText(string chapter)
    {
        previousClickedChapter = clickedChapter.text;
        clickedChapter.text = chapter;
    }

    public void RevertClickedChapterText()
    {
        clickedChapter.text = previousClickedChapter;
    }

    public void UpdateClickedBookText(string book)
    {
        previousClickedBook = clickedBook.text;
        clickedBook.text = book;
    }

    public void RevertClickedBookText()
    {
        clickedBook.text = previousClickedBook;
    }
}

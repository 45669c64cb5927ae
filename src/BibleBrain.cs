using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using Torvitro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Networking;
using UnityEngine.UI;

/// <summary>
/// Drives the main screen: it fetches languages, Bibles, books, chapters and verses from the
/// scripture service and hands each list to the ButtonInstantiator. It shows a chapter as reading
/// text or as verse buttons to type, keeps the typing counts, and owns the input-mode menu and the
/// switch-testament menu.
/// </summary>
public class BibleBrain : MonoBehaviour
{
    /// <summary>
    /// Appended to the end of every request URL, so each URL literal below must end with "key=".
    /// </summary>
    private string token = "YOUR_API_KEY";

    [SerializeField] ButtonInstantiator buttonInstantiator;
    [SerializeField] BibleManager bibleManager;
    [SerializeField] VersesTypedMemory versesTypedMemory;
    [SerializeField] BooksCanvas booksCanvas;
    [SerializeField] ChaptersCanvas chaptersCanvas;
    [SerializeField] TypingVerses typingVerses;
    [SerializeField] GameObject readingView;

    [SerializeField] Toggle typingToggle;
    [SerializeField] Toggle verseNumber;
    [SerializeField] Toggle newLine;
    [SerializeField] Toggle inputFieldToggle;
    [SerializeField] Toggle matchVerseToggle;
    [SerializeField] Toggle preTextToggle;

    [SerializeField] Text versesText;
    [SerializeField] Text copyrightText;
    [SerializeField] Text currentPageText;
    [SerializeField] Text infoText;
    [SerializeField] Text verseInfoText;
    [SerializeField] Text lastCharText;
    [SerializeField] Text wpmText;
    [SerializeField] Text charactersTypedText;
    [SerializeField] Text versesTypedText;
    [SerializeField] GameObject idleText;
    [SerializeField] GameObject foregroundPanel;
    [SerializeField] InputFieldContextMenu inputFieldContextMenu;
    [SerializeField] GameObject switchTestamentContextMenu;

    public GameObject inputFieldTypingGo;
    public InputField inputFieldVerseTyping;
    public InputFieldHelper inputFieldHelper;
    public InputField inputFieldSearchLang;

    /// <summary>
    /// Raised whenever a verse is chosen for typing; each verse button then checks activeVerse.
    /// </summary>
    public UnityEvent onTypingVerse = new UnityEvent();
    public int activeVerse;

    public static bool useInputFieldVerseTypingButtons;
    public static bool stenographInput;
    public static bool checkInputPreText;
    public static bool UsingOldUi;

    /// <summary>
    /// The Bible, book and chapter last clicked. The clicked Bible id is the id that gave its books:
    /// the fileset id, or the abbreviation when the fileset id gave none.
    /// </summary>
    public string clickedFileset, clickedAbbr, clickedVolume, clickedBibleSize;
    public int clickedChapter;
    public string clickedBookID, clickedBookName;
    string _clickedBibleId;
    string _clickedTestament;

    /// <summary>
    /// The selection whose verses are on screen. It changes only when a chapter's verses arrive.
    /// </summary>
    public string activeBibleId, activeBookID;
    public int activeChapter;
    string _activeFileset, _activeVolume, _activeBookName, _activeTestament;
    List<VerseDetails> _activeVerses = new List<VerseDetails>();

    public bool rememberVerses;
    public bool rememberVersesBoolSetInStartMethod;
    public string infoTextPrefix = "";

    /// <summary>
    /// Fileset ids that returned no books. They are saved to PlayerPrefs as JSON and skipped when
    /// the text Bibles are listed.
    /// </summary>
    public NullFilesets nullFilesets;

    int _charactersTyped;
    int _versesTyped;

    // The reply of the last request, and the books that RequestBooks found.
    string _lastReplyText;
    BookData _books;
    string _booksBibleId;
    string[] _bibleAwaitingTestamentSwitch;

    Coroutine _infoMessage;
    string _infoTextToRestore = "";
    Color _infoColorToRestore = Color.white;

    enum InputMode { none, inputField, stenograph, preText }
    InputMode _pendingInputMode;
    /// <summary>
    /// Set just before Cancel flips a mode toggle back, so the change event that follows is
    /// swallowed instead of reopening the menu.
    /// </summary>
    bool _inputModeToggleSetByCancel;
    readonly HashSet<InputMode> _applyWithoutAsking = new HashSet<InputMode>();

    void OnEnable()
    {
        InputFieldContextMenu.okButtonClicked += InputFieldContextMenuOk;
    }

    void OnDisable()
    {
        InputFieldContextMenu.okButtonClicked -= InputFieldContextMenuOk;
    }

    /// <summary>
    /// Loads the remembered empty filesets and the typing counts, takes the input modes from their
    /// toggles, and applies a saved verse-memory choice without asking again.
    /// </summary>
    void Start()
    {
        nullFilesets = JsonConvert.DeserializeObject<NullFilesets>(PlayerPrefs.GetString("NullFilesets"))
                       ?? new NullFilesets();

        _charactersTyped = ES3.KeyExists("_charactersTyped") ? ES3.Load<int>("_charactersTyped") : 0;
        _versesTyped = ES3.KeyExists("_versesTyped") ? ES3.Load<int>("_versesTyped") : 0;
        charactersTypedText.text = _charactersTyped.ToString();
        versesTypedText.text = _versesTyped.ToString();

        useInputFieldVerseTypingButtons = inputFieldToggle.isOn;
        stenographInput = matchVerseToggle.isOn;
        checkInputPreText = preTextToggle.isOn;
        inputFieldVerseTyping.onValueChanged.AddListener(VerseInputFieldChanged);

        rememberVerses = bibleManager.GetVerseMemoryToggleIsOn();
        if (ES3.KeyExists("_rememberVerses") && ES3.Load<bool>("_rememberVerses") != rememberVerses)
        {
            // The flag makes BibleManager.ToggleVerseMemory apply the change instead of asking.
            rememberVersesBoolSetInStartMethod = true;
            bibleManager.SetVerseMemoryToggle(!rememberVerses);
        }
    }

    // 1. LANGUAGES

    public void GetOnlyLanguagesWithText()
    {
        StartCoroutine(GetBibleLanguagesAndCallForButtons("https://4.dbt.io/api/languages?v=4&set_type_code=text_plain&key="));
    }

    /// <summary>
    /// generatePages false reloads the list but keeps the existing page buttons.
    /// </summary>
    public void GetPageOfLanguages(string link, bool generatePages)
    {
        StartCoroutine(GetBibleLanguagesAndCallForButtons(link, generatePages));
    }

    /// <summary>
    /// The previous-page link carries only the page, so the filter and the key are added here.
    /// </summary>
    public void GetPreviousLanguages(string link)
    {
        StartCoroutine(GetBibleLanguagesAndCallForButtons(link + "&v=4&set_type_code=text_plain&key="));
    }

    public void GetSearchPageOfLanguages(string link, string searchText, bool generatePages)
    {
        StartCoroutine(SearchBibleLanguagesAndCallForButtons(link, searchText, generatePages));
    }

    /// <summary>
    /// The field text goes into the URL path escaped, and is passed on so that search page buttons
    /// can rebuild the search URL.
    /// </summary>
    public void GetLangForSearchField()
    {
        string searchText = inputFieldSearchLang.text;
        ShowInfo("Searching: " + searchText);
        StartCoroutine(SearchBibleLanguagesAndCallForButtons(
            "https://4.dbt.io/api/languages/search/" + System.Uri.EscapeDataString(searchText) + "?v=4&key=", searchText, true));
    }

    public void SetCurrentPageText(int page)
    {
        currentPageText.text = "Page " + page;
    }

    /// <summary>
    /// The old language buttons go before the request, so the old list does not stay up while
    /// waiting, and again before filling. A reply without data leaves the list empty.
    /// </summary>
    IEnumerator RequestLanguages(string link, System.Action<BibleLanguages> makeButtons)
    {
        ClearLanguageButtons();
        BibleLanguages languageData = null;
        yield return Fetch<BibleLanguages>(link, reply => languageData = reply);
        if (languageData?.data == null)
        {
            Debug.Log("No results");
            yield break;
        }

        ClearLanguageButtons();
        SetCurrentPageText(languageData.meta.pagination.current_page);
        makeButtons(languageData);
    }

    /// <summary>
    /// One button per language of the page, between a previous and a next button where there are
    /// such pages. Page buttons run from 1 to total_pages and always carry the text_plain filter.
    /// </summary>
    IEnumerator GetBibleLanguagesAndCallForButtons(string link, bool generatePages = true)
    {
        return RequestLanguages(link, languageData =>
        {
            LanguagePagination pages = languageData.meta.pagination;
            if (pages.current_page > 1)
            {
                buttonInstantiator.InstantiatePrevButton(pages.count, pages.current_page, pages.total_pages,
                    $"https://4.dbt.io/api/languages?page={pages.current_page - 1}");
            }

            MakeLanguageButtons(languageData);
            if (pages.current_page < pages.total_pages)
            {
                buttonInstantiator.InstantiateNextButton(pages.count, pages.current_page, pages.total_pages,
                    $"https://4.dbt.io/api/languages?page={pages.current_page + 1}&v=4&set_type_code=text_plain&key=");
            }

            if (generatePages)
            {
                ClearLanguagePageButtons();
                for (int i = 1; i < pages.total_pages + 1; i++)
                {
                    buttonInstantiator.InstantiateLangPageButtons(i,
                        $"https://4.dbt.io/api/languages?page={i}&v=4&set_type_code=text_plain&key=");
                }
            }
        });
    }

    /// <summary>
    /// Like the language list, but its page links keep the search text, have no text_plain filter,
    /// and a single page of results gets no page buttons.
    /// </summary>
    IEnumerator SearchBibleLanguagesAndCallForButtons(string link, string searchText, bool generatePages)
    {
        return RequestLanguages(link, languageData =>
        {
            MakeLanguageButtons(languageData);
            if (generatePages)
            {
                ClearLanguagePageButtons();
                int totalPages = languageData.meta.pagination.total_pages;
                for (int i = 1; totalPages > 1 && i < totalPages + 1; i++)
                {
                    buttonInstantiator.InstantiateSearchLangPageButtons(i,
                        $"https://4.dbt.io/api/languages/search/{System.Uri.EscapeDataString(searchText)}?page={i}&v=4&key=", searchText);
                }
            }
        });
    }

    void MakeLanguageButtons(BibleLanguages languageData)
    {
        foreach (LanguageDetails language in languageData.data)
        {
            buttonInstantiator.InstantiateLanguageButtons(language.name, language.autonym, language.iso);
        }
    }

    // 2. BIBLES

    public void GetTextBibles(string iso, string autonym)
    {
        StartCoroutine(GetTextBiblesAndCallForButtons(iso, autonym));
    }

    /// <summary>
    /// One button per text_plain fileset of the language's Bibles, labelled with vname, else name.
    /// Remembered empty filesets are skipped; a message shows when no button was made.
    /// </summary>
    IEnumerator GetTextBiblesAndCallForButtons(string iso, string autonym)
    {
        BibleData bibleData = null;
        yield return Fetch<BibleData>("https://4.dbt.io/api/bibles?language_code=" + iso
                                      + "&page=1&v=4&set_type_code=text_plain&key=", reply => bibleData = reply);

        ClearBibleButtons();
        bibleManager.UpdateClickedLangText(autonym);
        int foundCounter = 0;
        foreach (BibleDetails bible in bibleData?.data ?? new List<BibleDetails>())
        {
            string label = string.IsNullOrEmpty(bible.vname) ? bible.name : bible.vname;
            if (string.IsNullOrEmpty(label) || bible.filesets?.prod == null)
            {
                continue;
            }

            foreach (ProdFileset prod in bible.filesets.prod)
            {
                if (prod.type == "text_plain" && !nullFilesets.null_filesets_list.Contains(prod.id))
                {
                    buttonInstantiator.InstantiateBibleButtons(label, prod.volume, prod.size, prod.id, bible.abbr);
                    foundCounter++;
                }
            }
        }

        if (foundCounter < 1)
        {
            InformationMessageTemporary(
                "Sorry, no bibles with text content currently available here for this language! Please check back later",
                10, Color.yellow);
        }
    }

    /// <summary>
    /// Forgets the remembered empty filesets, so they are listed again.
    /// </summary>
    public void ClearNullBibleList()
    {
        PlayerPrefs.DeleteKey("NullFilesets");
        nullFilesets.null_filesets_list.Clear();
    }

    // 3. BOOKS

    public bool VersesAreDisplayed()
    {
        return versesText.text.Length > 0 || buttonInstantiator.verseButtonsList.Count > 0;
    }

    public void GetBooks(string fileset, string abbr, string size, string volume)
    {
        ClearBookButtons();
        ClearChapterButtons();
        ClearVersesText();
        ClearVerseBtns();
        StartCoroutine(LoadBooks(fileset, abbr, size, volume));
    }

    /// <summary>
    /// With verses on screen: the same Bible only gets a message; a Bible that lacks the shown
    /// book's testament asks first; any other replaces the books and shows the same chapter.
    /// </summary>
    public void ReplaceBooks(string fileset, string abbr, string size, string volume)
    {
        if (fileset == _activeFileset)
        {
            InformationMessageTemporary("This Bible is already shown", 4, Color.yellow);
        }
        else if (!SizeCoversTestament(size, _activeTestament))
        {
            _bibleAwaitingTestamentSwitch = new[] { fileset, abbr, size, volume };
            foregroundPanel.SetActive(true);
            switchTestamentContextMenu.SetActive(true);
        }
        else
        {
            StartCoroutine(ReplaceBooksAndShowChapter(fileset, abbr, size, volume));
        }
    }

    /// <summary>
    /// OK of the switch-testament menu: the Bible waiting there loads its books.
    /// </summary>
    public void SwitchTestamentOkButtonClicked()
    {
        HideSwitchTestamentContextMenu();
        string[] bible = _bibleAwaitingTestamentSwitch;
        GetBooks(bible[0], bible[1], bible[2], bible[3]);
    }

    public void HideSwitchTestamentContextMenu()
    {
        if (switchTestamentContextMenu.activeSelf)
        {
            switchTestamentContextMenu.SetActive(false);
            foregroundPanel.SetActive(false);
        }
    }

    IEnumerator ReplaceBooksAndShowChapter(string fileset, string abbr, string size, string volume)
    {
        yield return LoadBooks(fileset, abbr, size, volume);
        if (_books == null)
        {
            yield break;
        }

        BookDetails shownBook = _books.data.Find(book => book != null && book.book_id == activeBookID);
        if (shownBook == null || shownBook.chapters.Length < activeChapter)
        {
            InformationMessageTemporary($"This Bible does not have {_activeBookName} {activeChapter}", 6, Color.yellow);
            yield break;
        }

        SetClickedBookName(BookLabel(shownBook), activeBookID, shownBook.chapters.Length, shownBook.testament);
        MakeChapterButtons(activeBookID, clickedBookName, shownBook.chapters.Length, false);
        clickedChapter = activeChapter;
        infoTextPrefix = "";
        ShowVerses(activeBookID, activeChapter);
    }

    /// <summary>
    /// Books by fileset id, else by abbreviation. Found books become the clicked Bible's buttons;
    /// none from either id puts the error in the copyright text and remembers the fileset.
    /// </summary>
    IEnumerator LoadBooks(string fileset, string abbr, string size, string volume)
    {
        yield return RequestBooks(fileset, abbr);
        if (_books == null)
        {
            ErrorData error = JsonConvert.DeserializeObject<ErrorData>(_lastReplyText);
            copyrightText.text = " *** NOTE *** " + error?.error?.message + ". Status code: " + error?.error?.status_code
                                 + " : Action: " + error?.error?.action + "  *** NOTE ***";
            nullFilesets.null_filesets_list.Add(fileset);
            PlayerPrefs.SetString("NullFilesets", JsonConvert.SerializeObject(nullFilesets));
            InformationMessageTemporary("Remembering this bible so it does not show next time, because it currently has no content; click RESET to reset", 10, Color.yellow);
            yield break;
        }

        clickedFileset = fileset;
        clickedAbbr = abbr;
        clickedVolume = volume;
        clickedBibleSize = size;
        _clickedBibleId = _booksBibleId;
        bibleManager.UpdateClickedBibleText(volume);
        ClearBookButtons();
        foreach (BookDetails book in _books.data)
        {
            if (book != null && !string.IsNullOrEmpty(BookLabel(book)) && SizeCoversTestament(size, book.testament))
            {
                buttonInstantiator.InstantiateBookButtons(BookLabel(book), book.book_id, book.chapters.Length, book.testament);
            }
        }
    }

    IEnumerator RequestBooks(string fileset, string abbr)
    {
        _books = null;
        foreach (string id in new[] { fileset, abbr })
        {
            BookData bookData = null;
            yield return Fetch<BookData>("https://4.dbt.io/api/bibles/" + id + "/book?v=4&key=", reply => bookData = reply);
            if (bookData?.data != null)
            {
                _books = bookData;
                _booksBibleId = id;
                yield break;
            }
        }
    }

    /// <summary>
    /// The short name is preferred for the label.
    /// </summary>
    static string BookLabel(BookDetails book)
    {
        return string.IsNullOrEmpty(book.name_short) ? book.name : book.name_short;
    }

    /// <summary>
    /// A size naming one testament (NT, OT, or their portions NTP, OTP) covers only that one; a
    /// size naming both or neither, such as C, covers both.
    /// </summary>
    static bool SizeCoversTestament(string size, string testament)
    {
        bool nt = size != null && size.Contains("NT");
        bool ot = size != null && size.Contains("OT");
        return nt == ot || (testament == "NT" ? nt : ot);
    }

    public void BooksAutoScroll(GameObject button)
    {
        booksCanvas.AutoScroll(button);
    }

    // 4. CHAPTERS

    public void SetClickedBookName(string bookName, string bookId, int chapters, string testament)
    {
        clickedBookName = bookName;
        clickedBookID = bookId;
        _clickedTestament = testament;
    }

    public void SetClickedBookText(string book)
    {
        bibleManager.UpdateClickedBookText(book);
    }

    public void SetClickedChapterText(string chapter)
    {
        bibleManager.UpdateClickedChapterText(chapter);
    }

    /// <summary>
    /// Buttons 1 to chapters; clearVerses false leaves the shown verses on screen.
    /// </summary>
    public void MakeChapterButtons(string bookId, string bookName, int chapters, bool clearVerses)
    {
        ClearChapterButtons();
        if (clearVerses)
        {
            ClearVersesText();
            ClearVerseBtns();
        }

        for (int i = 1; i < chapters + 1; i++)
        {
            buttonInstantiator.InstantiateChapterButtons(i, bookId, bookName);
        }
    }

    public void SetInfoText()
    {
        ShowInfo(infoTextPrefix + _activeVolume + " - " + _activeBookName + " " + activeChapter);
    }

    public void ChapterAutoScroll(int chapter)
    {
        chaptersCanvas.AutoScroll(chapter);
    }

    // 5. VERSES

    public void ShowVerses(string bookId, int chapter)
    {
        StartCoroutine(RequestBibleVerses(bookId, chapter));
    }

    /// <summary>
    /// A chapter with verses becomes the shown selection; one without only gets a message.
    /// </summary>
    IEnumerator RequestBibleVerses(string bookId, int chapter)
    {
        VerseData versesData = null;
        yield return Fetch<VerseData>("https://4.dbt.io/api/bibles/filesets/" + clickedFileset + "/" + bookId + "/"
                                      + chapter + "?v=4&key=", reply => versesData = reply);
        if (versesData?.data == null || versesData.data.Count == 0)
        {
            InformationMessageTemporary("Sorry, this chapter has no verses in this Bible currently", 6, Color.yellow);
            yield break;
        }

        _activeVerses = versesData.data;
        activeBibleId = _clickedBibleId;
        _activeFileset = clickedFileset;
        _activeVolume = clickedVolume;
        activeBookID = bookId;
        _activeBookName = clickedBookName;
        activeChapter = chapter;
        _activeTestament = _clickedTestament;
        SetInfoText();
        StartCoroutine(RequestCopyright(_activeFileset));
        DisplayVerses();
    }

    void DisplayVerses()
    {
        if (TypingIsOn())
        {
            DisplayTypingVerses();
        }
        else
        {
            DisplayReadingVerses();
        }
    }

    /// <summary>
    /// The four forms for the verses "A" and "B": both toggles give " 1 A\n 2 B\n"; numbers only
    /// give "1 A 2 B "; new line only gives "A\nB\n"; neither gives "A B ".
    /// </summary>
    void DisplayReadingVerses()
    {
        ClearVerseBtns();
        typingVerses.gameObject.SetActive(false);
        readingView.SetActive(true);
        string text = "";
        for (int i = 0; i < _activeVerses.Count; i++)
        {
            string verse = _activeVerses[i].verse_text;
            if (verseNumber.isOn && newLine.isOn)
            {
                text += $" {i + 1} {verse}\n";
            }
            else if (verseNumber.isOn)
            {
                text += $"{i + 1} {verse} ";
            }
            else if (newLine.isOn)
            {
                text += verse + "\n";
            }
            else
            {
                text += verse + " ";
            }
        }

        versesText.text = text;
    }

    /// <summary>
    /// A button per verse, typed ones marked when verse memory is on; the first untyped verse, else
    /// verse 1, is selected the way TypingVerses advances to a verse.
    /// </summary>
    void DisplayTypingVerses()
    {
        ClearVersesText();
        readingView.SetActive(false);
        typingVerses.gameObject.SetActive(true);
        ClearVerseBtns();
        int firstUntyped = -1;
        for (int i = 0; i < _activeVerses.Count; i++)
        {
            bool typed = rememberVerses &&
                         versesTypedMemory.CheckIfVerseWasTyped(activeBibleId, activeBookID, activeChapter, i + 1);
            if (!typed && firstUntyped < 0)
            {
                firstUntyped = i;
            }

            buttonInstantiator.InstantiateVerseTypingButtons(_activeVerses[i].verse_text, i + 1, typed);
        }

        // activeVerse is read as the list index of the verse to select.
        activeVerse = Mathf.Max(firstUntyped, 0);
        typingVerses.AdvanceSelectedButton();
    }

    public bool TypingIsOn()
    {
        return typingToggle.isOn;
    }

    /// <summary>
    /// Turns the chapter on screen from text to verse buttons or back, from the verses already
    /// fetched; the typing toggle follows.
    /// </summary>
    public void ConvertVerses()
    {
        if (!VersesAreDisplayed())
        {
            InformationMessageTemporary("Choose a chapter first", 4, Color.yellow);
            return;
        }

        typingToggle.isOn = buttonInstantiator.verseButtonsList.Count == 0;
        DisplayVerses();
    }

    public void ReloadTypingVerses()
    {
        if (buttonInstantiator.verseButtonsList.Count > 0)
        {
            DisplayTypingVerses();
        }
    }

    IEnumerator RequestCopyright(string filesetId)
    {
        CopyrightData copyrightData = null;
        yield return Fetch<CopyrightData>("https://4.dbt.io/api/bibles/filesets/" + filesetId + "/copyright?v=4&key=",
            reply => copyrightData = reply);
        Copyright copyright = copyrightData?.copyright;
        if (copyright == null)
        {
            Debug.Log("Sorry, there was an error retrieving copyright data");
            yield break;
        }

        // Missing parts become empty strings, so the fixed labels always show.
        copyrightText.text = $"Copyright information: {copyright.copyright_date} {copyright.copyright}. Organization(s): ";
        foreach (Organizations org in copyright.organizations ?? new List<Organizations>())
        {
            copyrightText.text += $"{org.slug}: {org.url_website} ";
        }
    }

    // 6. CLEARING

    public void ClearLanguageButtons()
    {
        buttonInstantiator.ClearLangButtons();
    }

    public void ClearLanguagePageButtons()
    {
        buttonInstantiator.ClearLangPageButtons();
    }

    public void ClearBibleButtons()
    {
        buttonInstantiator.ClearBibleButtons();
    }

    public void ClearBookButtons()
    {
        buttonInstantiator.ClearBookButtons();
    }

    public void ClearChapterButtons()
    {
        buttonInstantiator.ClearChapterButtons();
    }

    public void ClearVersesText()
    {
        versesText.text = "";
    }

    /// <summary>
    /// The verse input field is parked first, so it is not destroyed with the verse buttons.
    /// </summary>
    public void ClearVerseBtns()
    {
        buttonInstantiator.ParkInputField();
        buttonInstantiator.ClearVerseButtons();
    }

    public void ClearCopyrightText()
    {
        copyrightText.text = "";
    }

    // 7. TYPING

    public void SetVerseInfoText(string verse)
    {
        verseInfoText.text = _activeBookName + " " + activeChapter + verse;
    }

    public void AddInputFieldButton(int verseListIndex)
    {
        buttonInstantiator.MoveInputFieldBelowActiveVerse(verseListIndex);
    }

    public void ActivateInputField()
    {
        buttonInstantiator.SetInputFieldActive();
    }

    void VerseInputFieldChanged(string text)
    {
        if (useInputFieldVerseTypingButtons)
        {
            Actions.OnChangeInputField?.Invoke(text);
        }
    }

    public string GetInputFieldPreText()
    {
        return inputFieldVerseTyping.text;
    }

    public void ClearInputFieldPreTextText()
    {
        inputFieldVerseTyping.text = "";
    }

    public void UpdateLastChar(char c)
    {
        lastCharText.text = c.ToString();
    }

    public void UpdateWpm(float wpm)
    {
        wpmText.text = Mathf.RoundToInt(wpm).ToString();
    }

    public void IncrementCharactersTyped(int characters)
    {
        _charactersTyped += characters;
        ES3.Save("_charactersTyped", _charactersTyped);
        charactersTypedText.text = _charactersTyped.ToString();
    }

    public void IncrementVersesTyped()
    {
        _versesTyped++;
        ES3.Save("_versesTyped", _versesTyped);
        versesTypedText.text = _versesTyped.ToString();
    }

    public void SetVerseAsTyped()
    {
        if (rememberVerses)
        {
            versesTypedMemory.AddTypedVerseToBiblesDictionary(activeBibleId, activeBookID, activeChapter, activeVerse);
        }
    }

    public void ShowIdleText()
    {
        idleText.SetActive(true);
    }

    public void HideIdleText()
    {
        idleText.SetActive(false);
    }

    public void AdvanceToNextTypingVerse()
    {
        typingVerses.AdvanceSelectedButton();
    }

    // 8. INFORMATION TEXT

    /// <summary>
    /// Shows msg for the given time, then what the info text showed before. A newer message
    /// replaces a running one and restores the same text.
    /// </summary>
    public void InformationMessageTemporary(string msg, float seconds, Color color)
    {
        if (_infoMessage != null)
        {
            StopCoroutine(_infoMessage);
        }
        else
        {
            _infoTextToRestore = infoText.text;
            _infoColorToRestore = infoText.color;
        }

        _infoMessage = StartCoroutine(InfoMsg(msg, seconds, color));
    }

    IEnumerator InfoMsg(string msg, float seconds, Color color)
    {
        infoText.text = msg;
        infoText.color = color;
        yield return new WaitForSeconds(seconds);
        infoText.text = _infoTextToRestore;
        infoText.color = _infoColorToRestore;
        _infoMessage = null;
    }

    /// <summary>
    /// While a temporary message shows, the new text waits to replace what it restores.
    /// </summary>
    void ShowInfo(string text)
    {
        _infoTextToRestore = text;
        _infoColorToRestore = Color.white;
        if (_infoMessage == null)
        {
            infoText.text = text;
            infoText.color = Color.white;
        }
    }

    // 9. INPUT MODES

    public void ToggleInputFieldMode()
    {
        InputModeToggleChanged(InputMode.inputField, inputFieldToggle.isOn
            ? "Each verse will be typed in an input field that appears below it."
            : "Verses will be typed straight onto the verse, without the input field.");
    }

    public void ToggleStenographMode()
    {
        InputModeToggleChanged(InputMode.stenograph, matchVerseToggle.isOn
            ? "A verse will count only when the whole verse is entered at once, as a stenograph enters it."
            : "Each character of a verse will be matched as it is typed.");
    }

    public void TogglePreTextMode()
    {
        InputModeToggleChanged(InputMode.preText, preTextToggle.isOn
            ? "The input field will be read every frame and emptied after each matching character."
            : "The input field will be read each time its text changes.");
    }

    /// <summary>
    /// A user's change opens the menu saying what it does; OK applies it. Modes whose menu was
    /// answered with "don't show again" apply at once.
    /// </summary>
    void InputModeToggleChanged(InputMode mode, string message)
    {
        if (_inputModeToggleSetByCancel)
        {
            _inputModeToggleSetByCancel = false;
            return;
        }

        if (_applyWithoutAsking.Contains(mode))
        {
            ApplyInputModes();
            return;
        }

        _pendingInputMode = mode;
        if (UsingOldUi)
        {
            inputFieldContextMenu.message.text = message;
        }
        else
        {
            inputFieldContextMenu.msgTmp.text = message;
        }

        foregroundPanel.SetActive(true);
        inputFieldContextMenu.gameObject.SetActive(true);
    }

    void InputFieldContextMenuOk(bool dontShowAgain)
    {
        if (dontShowAgain)
        {
            _applyWithoutAsking.Add(_pendingInputMode);
        }

        _pendingInputMode = InputMode.none;
        foregroundPanel.SetActive(false);
        ApplyInputModes();
    }

    /// <summary>
    /// Puts the asking toggle back without reopening the menu, and closes the menu.
    /// </summary>
    public void ContextMenuCancelButtonClicked()
    {
        Toggle toggle = _pendingInputMode == InputMode.inputField ? inputFieldToggle
            : _pendingInputMode == InputMode.stenograph ? matchVerseToggle
            : _pendingInputMode == InputMode.preText ? preTextToggle : null;
        if (toggle != null)
        {
            // Set before isOn changes, because the change event runs at once.
            _inputModeToggleSetByCancel = true;
            toggle.isOn = !toggle.isOn;
        }

        _pendingInputMode = InputMode.none;
        inputFieldContextMenu.gameObject.SetActive(false);
        foregroundPanel.SetActive(false);
    }

    /// <summary>
    /// The modes follow their toggles; with verse buttons on screen the input field moves below
    /// the active verse or is parked.
    /// </summary>
    void ApplyInputModes()
    {
        stenographInput = matchVerseToggle.isOn;
        checkInputPreText = preTextToggle.isOn;
        if (useInputFieldVerseTypingButtons == inputFieldToggle.isOn)
        {
            return;
        }

        useInputFieldVerseTypingButtons = inputFieldToggle.isOn;
        if (buttonInstantiator.verseButtonsList.Count == 0)
        {
            return;
        }

        if (useInputFieldVerseTypingButtons)
        {
            AddInputFieldButton(activeVerse - 1);
        }
        else
        {
            buttonInstantiator.ParkInputField();
        }
    }

    // 10. REQUESTS

    /// <summary>
    /// Sends one GET and hands the parsed reply on; the reply text is kept for error replies.
    /// </summary>
    IEnumerator Fetch<T>(string link, System.Action<T> onReply)
    {
        Debug.Log(link + token);
        var getRequest = CreateRequest(link + token);
        yield return getRequest.SendWebRequest();
        _lastReplyText = getRequest.downloadHandler.text;
        onReply(JsonConvert.DeserializeObject<T>(_lastReplyText,
            new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }));
    }

    UnityWebRequest CreateRequest(string path)
    {
        var request = new UnityWebRequest(path);
        request.downloadHandler = new DownloadHandlerBuffer();
        request.SetRequestHeader("Content-Type", "application/json");
        return request;
    }
}

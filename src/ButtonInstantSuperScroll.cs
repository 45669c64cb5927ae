/*
 * Creates and removes the button GameObjects for the language, page, Bible, book and chapter
 * lists, and also drives a LoopListView2 list of SimpleItemData items. Each Instantiate method
 * clones a prefab, records it in the matching list, parents it under its container, and writes the
 * label and the values its click script needs. Each Clear method destroys everything recorded in
 * one list and empties it; the Instantiate methods never clear, so old buttons stay alongside new
 * ones until their list is cleared. Previous and next buttons are kept in the language list, so
 * ClearLangButtons removes them too.
 */
using Torvitro;
using System.Collections.Generic;
using SuperScrollView;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public class ButtonInstantSuperScroll : MonoBehaviour, ICreateButtons
{
    public List<GameObject> chapterButtonsList = new List<GameObject>();
    public List<GameObject> verseButtonsList = new List<GameObject>();
    public List<GameObject> languageButtonsList = new List<GameObject>();
    public List<GameObject> bibleButtonsList = new List<GameObject>();
    public List<GameObject> bookButtonsList = new List<GameObject>();
    public List<GameObject> langPageButtonsList = new List<GameObject>();


    /// <summary>
    /// Read only in Start, where it sets how many items the data source manager holds.
    /// </summary>
    public int totalDataCount = 50;
    public LoopListView2 loopListView;
    DataSourceMgr<SimpleItemData> _dataSourceMgr;
    /// <summary>
    /// Id of the clicked item, or -1 when none is selected; it is compared with each item's mId
    /// when that item is filled.
    /// </summary>
    int _currentSelectItemId = -1;

    #region superscrollview stuff
    /// <summary>
    /// The data source is built first because its item count is passed to InitListView.
    /// </summary>
    private void Start()
    {
        _dataSourceMgr = new DataSourceMgr<SimpleItemData>(totalDataCount);
        loopListView.InitListView(_dataSourceMgr.TotalItemCount, OnGetItemByIndex);
    }

    /// <summary>
    /// Item callback for the list view. It returns null for an index outside 0..count-1 or one
    /// without data; otherwise it returns a list item filled with that index's data and marked
    /// selected when its id matches the current selection.
    /// </summary>
    LoopListViewItem2 OnGetItemByIndex(LoopListView2 listView, int index)
    {
        if (index < 0 || index >= (_dataSourceMgr.TotalItemCount))
        {
            return null;
        }
        SimpleItemData itemData = _dataSourceMgr.GetItemDataByIndex(index);
        if (itemData == null)
        {
            return null;
        }
        LoopListViewItem2 item = listView.NewListViewItem("ItemPrefab");
        SimpleItem itemScript = item.GetComponent<SimpleItem>();
        // The flag lets Init attach the click callback only once per item object, even when the
        // same object is returned for another index.
        if (item.IsInitHandlerCalled == false)
        {
            item.IsInitHandlerCalled = true;
            itemScript.Init(OnItemClicked);
        }

        itemScript.SetItemData(itemData);
        itemScript.SetItemSelected(_currentSelectItemId == itemData.mId);
        return item;
    }


    /// <summary>
    /// Refreshes every shown item so that SetItemSelected removes the old highlight and marks the
    /// new one.
    /// </summary>
    void OnItemClicked(int itemId)
    {
        _currentSelectItemId = itemId;
        loopListView.RefreshAllShownItem();
    }

    #endregion

    [SerializeField] GameObject languageButtonPrefab;
    [SerializeField] GameObject languageButtonPrefabParent;

    [SerializeField] GameObject langPageButtonPrefab;
    [SerializeField] GameObject langSearchPageButtonPrefab;
    [SerializeField] GameObject langPageButtonPrefabParent;

    [SerializeField] GameObject prevButtonPrefab;
    [SerializeField] GameObject nextButtonPrefab;

    [SerializeField] GameObject bibleButtonPrefab;
    [SerializeField] GameObject bibleButtonPrefabParent;

    [SerializeField] GameObject bookButtonPrefab;
    [SerializeField] GameObject bookButtonPrefabParent;

    [SerializeField] GameObject chapterButtonPrefab;
    [SerializeField] GameObject chapterButtonPrefabParent;

    
    /// <summary>
    /// Destroy takes effect at the end of the frame, but the list is emptied at once, so the
    /// buttons can no longer be reached through it. Null or empty lists are left unchanged.
    /// </summary>
    public void ClearLangButtons()
    {
        if (languageButtonsList != null && languageButtonsList.Count > 0)
        {
            foreach (var item in languageButtonsList)
            {
                Destroy(item);
            }
            languageButtonsList.Clear();
        }
    }

    public void CreateLanguageButtons(string name, string autonym, string iso) { }
    
    public void InstantiateLanguageButtons(string language, string autonym, string iso)
    {

        GameObject langButton = Instantiate(languageButtonPrefab);
        languageButtonsList.Add(langButton);
        langButton.SetActive(true);
        // Passing false keeps the prefab's local position, rotation and scale under the new parent
        // instead of preserving its world position.
        langButton.transform.SetParent(languageButtonPrefabParent.transform, false);

        #region possible lang/autonym cases
        // When the language name equals its autonym, only one is shown; otherwise the autonym
        // comes first, e.g. "Español / Spanish".
        if (language == autonym)
        {
            langButton.GetComponentInChildren<Text>().text = autonym;
        }
        else
        {
            langButton.GetComponentInChildren<Text>().text = autonym + " / " + language;
        }
        #endregion

        Torvitro.LanguageButtons langButtonScript = langButton.GetComponent<LanguageButtons>();
        langButtonScript.iso = iso;
        langButtonScript.autonym = autonym;
    }

    public void ClearLangPageButtons()
    {
        if (langPageButtonsList != null && langPageButtonsList.Count > 0)
        {
            foreach (var item in langPageButtonsList)
            {
                Destroy(item);
            }
            langPageButtonsList.Clear();
        }
    }

    public void InstantiateLangPageButtons(int page, string link)
    {
        GameObject langPageButton = Instantiate(langPageButtonPrefab);
        langPageButtonsList.Add(langPageButton);
        langPageButton.SetActive(true);
        langPageButton.transform.SetParent(langPageButtonPrefabParent.transform, false);

        langPageButton.GetComponentInChildren<Text>().text = page.ToString();

        PageButton langPageButtonScript = langPageButton.GetComponent<PageButton>();
        langPageButtonScript.page = page;
        langPageButtonScript.link = link;
    }

    /// <summary>
    /// Like InstantiateLangPageButtons, but uses the search prefab and also stores the search text
    /// on its SearchPageButton.
    /// </summary>
    public void InstantiateSearchLangPageButtons(int page, string link, string searchText)
    {
        GameObject langPageButton = Instantiate(langSearchPageButtonPrefab);
        langPageButtonsList.Add(langPageButton);
        langPageButton.SetActive(true);
        langPageButton.transform.SetParent(langPageButtonPrefabParent.transform, false);

        langPageButton.GetComponentInChildren<Text>().text = page.ToString();

        SearchPageButton langPageButtonScript = langPageButton.GetComponent<SearchPageButton>();
        langPageButtonScript.page = page;
        langPageButtonScript.link = link;
        langPageButtonScript.searchText = searchText;
    }

    /// <summary>
    /// Placed in the language list and container rather than the page list, so ClearLangButtons
    /// destroys it. Example: count 30, page 2 of 5 gives "2 / 5; 30 &lt;&lt;&lt;"; the next button
    /// puts its arrows before the count.
    /// </summary>
    public void InstantiatePrevButton(int count, int currentPage, int totalPages, string link)
    {
        GameObject prevButton = Instantiate(prevButtonPrefab);
        languageButtonsList.Add(prevButton);
        prevButton.SetActive(true);
        prevButton.transform.SetParent(languageButtonPrefabParent.transform, false);
        prevButton.GetComponentInChildren<Text>().text = $"{currentPage} / {totalPages}; {count} <<<";
        PreviousButton prevLangButtonScript = prevButton.GetComponent<PreviousButton>();
        prevLangButtonScript.prevLink = link;
    }

    public void InstantiateNextButton(int count, int currentPage, int totalPages, string link)
    {
        GameObject nextButton = Instantiate(nextButtonPrefab);
        languageButtonsList.Add(nextButton);
        nextButton.SetActive(true);
        nextButton.transform.SetParent(languageButtonPrefabParent.transform, false);
        nextButton.GetComponentInChildren<Text>().text = $"{currentPage} / {totalPages}; >>> {count}";
        NextButton nextLangButtonScript = nextButton.GetComponent<NextButton>();
        nextLangButtonScript.nextLink = link;
    }

    public void ClearBibleButtons()
    {
        if (bibleButtonsList != null && bibleButtonsList.Count > 0)
        {
            foreach (var item in bibleButtonsList)
            {
                Destroy(item);
            }
            bibleButtonsList.Clear();
        }
    }

    /// <summary>
    /// The label is the name and size joined by " : "; volume, fileset and abbr are stored on the
    /// button's BibleButtons script.
    /// </summary>
    public void InstantiateBibleButtons(string vName, string volume, string size, string fileset, string abbr)
    {

        GameObject bibleButton = Instantiate(bibleButtonPrefab);
        bibleButtonsList.Add(bibleButton);
        bibleButton.SetActive(true);
        bibleButton.transform.SetParent(bibleButtonPrefabParent.transform, false);

        bibleButton.GetComponentInChildren<Text>().text = vName + " : " + size; //text is just for visual, not used to reference anything changing

        Torvitro.BibleButtons bibleButtonScript = bibleButton.GetComponent<BibleButtons>();
        bibleButtonScript.volume = volume;
        bibleButtonScript.fileset = fileset;
        bibleButtonScript.abbr = abbr;
    }

    public void ClearBookButtons()
    {
        if (bookButtonsList != null && bookButtonsList.Count > 0)
        {
            foreach (var item in bookButtonsList)
            {
                Destroy(item);
            }
            bookButtonsList.Clear();
        }
    }

    /// <summary>
    /// Stores id, chapter count and name on the BookButtons script, which hands them to BibleBrain
    /// when clicked.
    /// </summary>
    public void InstantiateBookButtons(string book, string book_id, int chapters)
    {

        GameObject bookButton = Instantiate(bookButtonPrefab);
        bookButtonsList.Add(bookButton);
        bookButton.SetActive(true);
        bookButton.transform.SetParent(bookButtonPrefabParent.transform, false);

        bookButton.GetComponentInChildren<Text>().text = book;
        BookButtons bookButtonScript = bookButton.GetComponent<BookButtons>();
        bookButtonScript.book_id = book_id;
        bookButtonScript.numberOfChapters = chapters;
        bookButtonScript.bookName = book;
    }

    public void ClearChapterButtons()
    {
        if (chapterButtonsList != null && chapterButtonsList.Count > 0)
        {
            foreach (var bible in chapterButtonsList)
            {
                Destroy(bible);
            }
            chapterButtonsList.Clear();
        }
    }

    /// <summary>
    /// The label joins book id and chapter, e.g. "GEN: 3"; only the chapter number is stored on the
    /// ChapterButtons script.
    /// </summary>
    public void InstantiateChapterButtons(int chapter, string book_id)
    {

        GameObject chapterButton = Instantiate(chapterButtonPrefab);
        chapterButtonsList.Add(chapterButton);
        chapterButton.SetActive(true);
        chapterButton.transform.SetParent(chapterButtonPrefabParent.transform, false);

        chapterButton.GetComponentInChildren<Text>().text = book_id + ": " + chapter.ToString();

        ChapterButtons chapterButtonScript = chapterButton.GetComponent<ChapterButtons>();
        chapterButtonScript.chapter = chapter;
    }
}

using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

using Newtonsoft.Json;
using UnityEngine.UI;
using UnityEngine.Events;
using TMPro;

namespace Torvitro
{
    /// <summary>
    /// Its public methods serve as UI callbacks. Each network method only starts a coroutine, so
    /// the caller returns before any reply arrives and results appear on later frames.
    /// </summary>
    public class BibleBrainSuperScroll : MonoBehaviour
    {
        /// <summary>
        /// Appended to the end of every request URL in this class, directly after the key=
        /// parameter that each URL ends with.
        /// </summary>
        private string token = "YOUR_API_KEY";
     
        /// <summary>
        /// Builds and clears the language, page, bible, book and chapter buttons; every list this
        /// class shows goes through it.
        /// </summary>
        [SerializeField] private ButtonInstantSuperScroll buttonInstantiatorSuperScroll;
        
        /// <summary>
        /// ToggleVerseNumber reads this toggle's state, and LoadToggles writes the saved value back
        /// into it.
        /// </summary>
        [SerializeField] private Toggle verseNumber;
        [SerializeField] private Toggle newLine;

        /// <summary>
        /// Receives a whole chapter as one string built by RequestBibleVerses.
        /// </summary>
        [SerializeField] private Text versesText;
        [SerializeField] private Text copyrightText;
        [SerializeField] private Text currentPageText;
        /// <summary>
        /// Status line. InfoMsg blanks it after a delay, and ShowVerses overwrites it with the
        /// active volume, book and chapter.
        /// </summary>
        [SerializeField] private Text infoText;
        [SerializeField] private InputField inputField;
        [SerializeField] private GameObject versesTextContent;
        /// <summary>
        /// Cached in Start from versesTextContent. RequestBibleVerses sets its y position to 0
        /// before each new chapter, keeping x and z.
        /// </summary>
        private Transform versesTextObj;
        
        
        /// <summary>
        /// Mirrors the verseNumber toggle and the "_showVerseNumbers" PlayerPrefs int, where 1 is
        /// on and 0 is off.
        /// </summary>
        bool _showVerseNumbers = false;
        bool _newLineForEachVerse = false;

        /// <summary>
        /// In-memory copy of the saved list of fileset ids whose book request returned no data. The
        /// book coroutines add to it and save the whole list to PlayerPrefs under "NullFilesets".
        /// </summary>
        public NullFilesets nullFilesets;
        string _activeLanguage;
        /// <summary>
        /// Fileset that ShowVerses requests. SetActiveBible and GetBooksAndCallForButtons set it to
        /// a fileset id; GetBooksAndCallForButtonsAbbr sets it to its abbr argument.
        /// </summary>
        string _activeFileset;
        /// <summary>
        /// Used only to build the status text in ShowVerses, together with _activeBookName.
        /// </summary>
        string _activeVolume;
        /// <summary>
        /// Book id for verse requests; MakeChapterButtons sets it.
        /// </summary>
        string _activeBook;
        string _activeBookName;
        int _activeChapter = 0;
        int _chaptersInActiveBook = 0;

        /// <summary>
        /// Loads the saved list first, so nullFilesets is non-null before any book request can add
        /// to it. It then caches the verse text transform and restores the toggles; LoadToggles
        /// needs both toggle references assigned in the Inspector.
        /// </summary>
        void Start()
        {
            // When the stored string yields no object, a fresh empty list object is used instead.
            nullFilesets = 
                JsonConvert.DeserializeObject<NullFilesets>(PlayerPrefs.GetString("NullFilesets")) ?? new NullFilesets();

            // Seeds the list with one fixed id. The Contains check keeps repeated starts from
            // adding it twice. The id reaches PlayerPrefs only when a later failed book request
            // saves the list.
            if (!nullFilesets.null_filesets_list.Contains("ENGESH"))
            {
                nullFilesets.null_filesets_list.Add("ENGESH");
            }
              


            versesTextObj = versesTextContent.transform;
            LoadToggles();
        }
        void OnDestroy()
        {
            
        }

        /// <summary>
        /// Removes only the saved key. GetTextBiblesAndCallForButtons reads the saved copy, so the
        /// next bible list is unfiltered. nullFilesets keeps its ids, though, and writes them all
        /// back the next time a book request fails.
        /// </summary>
        public void ClearNullBibleList()
        {
            PlayerPrefs.DeleteKey("NullFilesets");
        }
        
        /// <summary>
        /// Reads the toggle state instead of flipping the flag, so two calls in a row give the same
        /// result. Only later RequestBibleVerses calls see the change; text already shown stays as
        /// it is.
        /// </summary>
        public void ToggleVerseNumber()
        {
            if (verseNumber.isOn)
            {
                _showVerseNumbers = true;
                PlayerPrefs.SetInt("_showVerseNumbers", 1);
            }
            else
            {
                _showVerseNumbers = false;
                PlayerPrefs.SetInt("_showVerseNumbers", 0);
            }
        }
        
        /// <summary>
        /// Same pattern for the newline setting, stored under "_newLineForEachVerse".
        /// </summary>
        public void ToggleNewLine()
        {
            if (newLine.isOn)
            {
                _newLineForEachVerse = true;
                PlayerPrefs.SetInt("_newLineForEachVerse", 1);
            }
            else
            {
                _newLineForEachVerse = false;
                PlayerPrefs.SetInt("_newLineForEachVerse", 0);
            }
        }

        /// <summary>
        /// GetInt returns 0 for a key that was never set, so on first run both settings start off.
        /// </summary>
        public void LoadToggles()
        {
            _showVerseNumbers = (PlayerPrefs.GetInt("_showVerseNumbers") == 1);
            // Copies the saved value into the UI so the toggle and the flag agree from the start.
            verseNumber.isOn = _showVerseNumbers;
            Debug.Log("VerseNumbers = " + _showVerseNumbers);


            _newLineForEachVerse = (PlayerPrefs.GetInt("_newLineForEachVerse") == 1);
            newLine.isOn = _newLineForEachVerse;
            Debug.Log("NewLine = " + _newLineForEachVerse);
        }
        
        /// <summary>
        /// Sets the fileset that ShowVerses will request; GetBooksAndCallForButtons overwrites it
        /// when books load.
        /// </summary>
        public void SetActiveBible(string fileset)
        {
            _activeFileset = fileset;
            
        }
        
         public void SetActiveVolume(string volume)
        {
            _activeVolume = volume;
            
        }
        
        public void SetActiveBookName(string bookName)
        {
            _activeBookName = bookName;
            
        }
        

        /// <summary>
        /// Loads the first page of all languages and builds page buttons from its pagination.
        /// </summary>
        public void GetAllLanguages()
        {
            string link = "https://4.dbt.io/api/languages?v=4&key=";
            StartCoroutine(GetBibleLanguagesAndCallForButtons(link));
        }

        /// <summary>
        /// Runs from the Inspector context menu and only logs the parsed language page.
        /// </summary>
        [ContextMenu("TestBibleLangData")]
        public void TestBibleLanguagesData()
        {
            string link = "https://4.dbt.io/api/languages?v=4&key=";
            StartCoroutine(TestBibleLanguages(link));
        }

        
        /// <summary>
        /// The field text goes into the URL path escaped. The same text is passed on so that page
        /// buttons can rebuild the search URL.
        /// </summary>
        public void GetLangForSearchField()
        {
            string searchText = inputField.text;
            infoText.text = "Searching: " + inputField.text;
            // generatePages is true here, so a search with several pages replaces the page
            // buttons, and a one-page search clears them.
            StartCoroutine(SearchBibleLanguagesAndCallForButtons(
                "https://4.dbt.io/api/languages/search/" + System.Uri.EscapeDataString(searchText) + "?v=4&key=", searchText, true));
        }
        

        /// <summary>
        /// Same as GetAllLanguages, but the query keeps only languages with plain-text sets. This
        /// matches the text_plain filter used when listing bibles.
        /// </summary>
        public void GetOnlyLanguagesWithText()
        {
            string link = "https://4.dbt.io/api/languages?v=4&set_type_code=text_plain&key=";
            StartCoroutine(GetBibleLanguagesAndCallForButtons(link));

        }
        
        public void GetEnglishLanguages()
        {
            // The link already holds "page=1&". GetBibleLanguagesAndCallForButtons strips that
            // before adding each page number, so page links do not carry two page parameters.
            string link = "https://4.dbt.io/api/languages/search/english?v=4&page=1&key=";
            
            StartCoroutine(GetBibleLanguagesAndCallForButtons(link));

        }

        //GET PREVIOUS PAGES OF BIBLE LANGUAGES
        public void GetPreviousLanguages(string link)
        {
            // The link is joined as is, so the caller's link must already contain the "?" that
            // starts the query for the added parameters to parse.
            string link2 = link + "&v=4&set_type_code=text_plain&key=";
            StartCoroutine(GetBibleLanguagesAndCallForButtons(link2));
        }

        /// <summary>
        /// Called by page buttons. generatePages false keeps the current page buttons while a new
        /// page loads.
        /// </summary>
        public void GetPageOfLanguages(string link, bool generatePages)
        {
            StartCoroutine(GetBibleLanguagesAndCallForButtons(link, generatePages));
        }
        /// <summary>
        /// Search variant for page buttons. searchText is passed along so the next set of page
        /// links can be rebuilt from it.
        /// </summary>
        public void GetSearchPageOfLanguages(string link, string searchText, bool generatePages)
        {
            StartCoroutine(SearchBibleLanguagesAndCallForButtons(link, searchText, generatePages));
        }

        
        [ContextMenu("TestBibleData")]
        public void TestBibleInfo()
        {
            StartCoroutine(TestBibleData());
        }
        
        /// <summary>
        /// iso selects the language; autonym is shown in the info text once the list loads.
        /// </summary>
        public void GetTextBibles(string iso, string autonym)
        {
            StartCoroutine(GetTextBiblesAndCallForButtons(iso, autonym));
        }
        
        /// <summary>
        /// Unlike GetTextBibles, lists bibles without the saved null-fileset filter.
        /// </summary>
        public void GetAllBibles(string iso)
        {
            StartCoroutine(GetAllBiblesAndCallForButtons(iso));
        }

        public void GetCopyrightInfo(string fileset)
        {
            StartCoroutine(RequestCopyright(fileset));
        }

        public void GetBooks(string fileset, string abbr)
        {
            StartCoroutine(GetBooksAndCallForButtons(fileset, abbr));
        }
        
        /// <summary>
        /// Relies on earlier calls: _activeBook from MakeChapterButtons and _activeFileset from
        /// SetActiveBible or a book request. The info text is set right away, before the verses
        /// arrive. For example, volume "V", book name "B" and chapter 3 give "V - B 3".
        /// </summary>
        public void ShowVerses(int chapter)
        {
            _activeChapter = chapter;
            StartCoroutine(RequestBibleVerses(_activeFileset, _activeBook, _activeChapter));
            infoText.text = _activeVolume + " - " + _activeBookName + " " + _activeChapter;
            infoText.color = Color.white;
        }
        
        /// <summary>
        /// For example, page 3 shows "Page 3".
        /// </summary>
        public void SetCurrentPageText(int page)
        {
            currentPageText.text = "Page " + page;
        }
        
        
        /// <summary>
        /// The Clear methods below are thin wrappers that let UI events clear each button group
        /// through this component.
        /// </summary>
        public void ClearLanguageButtons()
        {
            buttonInstantiatorSuperScroll.ClearLangButtons();
        }
        
        public void ClearLanguagePageButtons()
        {
            buttonInstantiatorSuperScroll.ClearLangPageButtons();
        }
        
        
        public void ClearBibleButtons()
        {
            buttonInstantiatorSuperScroll.ClearBibleButtons();
        }
        
        public void ClearBookButtons()
        {
            buttonInstantiatorSuperScroll.ClearBookButtons();
        }

        /// <summary>
        /// Each call starts its own InfoMsg coroutine, so several messages can be pending at once.
        /// </summary>
        public void InformationMessage(string message, float duration, Color color)
        {
            StartCoroutine(InfoMsg(message, duration, color));
        }

        /// <summary>
        /// Shows msg in color for dur seconds of scaled game time, then blanks the text and resets
        /// it to white. A message set by a later call during this wait is blanked when this wait
        /// ends.
        /// </summary>
        public IEnumerator InfoMsg(string msg, float dur, Color color)
        {
            infoText.text = msg;
            infoText.color = color;
            yield return new WaitForSeconds(dur);
            infoText.text = "";
            infoText.color = Color.white;
        }
        
        /// <summary>
        /// Diagnostic twin of GetBibleLanguagesAndCallForButtons. It logs each language and the
        /// pagination instead of building buttons; generatePages has no effect here.
        /// </summary>
        IEnumerator TestBibleLanguages(string link, bool generatePages = true)
        {
            Debug.Log(link + token);

            var getRequest = CreateRequest(link + token);
            
            yield return getRequest.SendWebRequest();

            // This new object is replaced by the parse result on the next statement.
            BibleLanguages languageData = new BibleLanguages();
            
            languageData = JsonConvert.DeserializeObject<BibleLanguages>(
                getRequest.downloadHandler.text,
                new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore 
                });



            if (getRequest.result == UnityWebRequest.Result.Success)
            {
                // Read only on Success, and these reads expect meta and pagination to be present
                // in the body.
                var perPage = languageData.meta.pagination.per_page;
                var currentPage = languageData.meta.pagination.current_page;
                var totalPages = languageData.meta.pagination.total_pages;
                
                
                

                if (languageData.data != null)
                {
                    for (int i = 0; i < languageData.data.Count; i++)
                    {
                        List<LanguageDetails> namePath = languageData.data;
                        Debug.Log(namePath[i].id);
                        
                        if(namePath[i].glotto_id != null)
                            Debug.Log(namePath[i].glotto_id);
                        if(namePath[i].iso != null)
                            Debug.Log(namePath[i].iso);
                        if(namePath[i].name != null)
                            Debug.Log(namePath[i].name);
                        if(namePath[i].autonym != null)
                            Debug.Log(namePath[i].autonym);
                        Debug.Log(namePath[i].bibles);
                        Debug.Log(namePath[i].filesets);
                        Debug.Log(namePath[i].rolv_code);
                    }

                    LanguageMeta metaInfo = languageData.meta;
                
                
                    Debug.Log(metaInfo.pagination.total);
                    Debug.Log(metaInfo.pagination.count);
                    Debug.Log(metaInfo.pagination.per_page);
                    Debug.Log(metaInfo.pagination.current_page);
                    Debug.Log(metaInfo.pagination.total_pages);
                }
            }
        }

        /// <summary>
        /// Language page path: clear the buttons, GET the link plus key, parse, make one language
        /// button per entry and, when generatePages is true, a fresh set of page buttons. The body
        /// is parsed before the result is checked, whatever the outcome.
        /// </summary>
        IEnumerator GetBibleLanguagesAndCallForButtons(string link, bool generatePages = true)
        {
            // Cleared before the wait, so the old buttons disappear while the reply is pending.
            buttonInstantiatorSuperScroll.ClearLangButtons();
            Debug.Log(link + token);

            var getRequest = CreateRequest(link + token);
            
            yield return getRequest.SendWebRequest();

            BibleLanguages languageData = new BibleLanguages();
            
            languageData = JsonConvert.DeserializeObject<BibleLanguages>(
                getRequest.downloadHandler.text,
                new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    MissingMemberHandling = MissingMemberHandling.Ignore
                });

            // A request that reached no server has no body to read. An error reply parses with
            // no data and is logged as no results.
            if (getRequest.result != UnityWebRequest.Result.ConnectionError)
            {
                if (languageData.data != null)
                {
                    LanguageMeta metaInfo = languageData.meta;
                    
                    // Cleared again after the wait. Another language request started meanwhile may
                    // have added its buttons; this keeps only this reply's list.
                    buttonInstantiatorSuperScroll.ClearLangButtons();
                
                    for (int i = 0; i < languageData.data.Count; i++)
                    {
                        List<LanguageDetails> namePath = languageData.data;
                        
                        // Each button gets the name, autonym and iso of one entry. The iso is what
                        // GetTextBibles and GetAllBibles take later.
                        buttonInstantiatorSuperScroll.InstantiateLanguageButtons(namePath[i].name, namePath[i].autonym, namePath[i].iso);
                    }

                    // One button per page, from 1 to total_pages inclusive. For example,
                    // total_pages 3 gives buttons 1, 2 and 3. Each link is the loaded list's link
                    // with that page, so the filter or search of the list is kept.
                    if (generatePages)
                    {
                        ClearLanguagePageButtons();
                        for (int i = 1; i < metaInfo.pagination.total_pages + 1; i++)
                        {
                            
                            // Trace for the English list: "…english?v=4&page=1&key=" loses
                            // "page=1&" to become "…english?v=4&key=", and page 2 becomes
                            // "…english?page=2&v=4&key=". The coroutine appends the key when the
                            // button loads it.
                            buttonInstantiatorSuperScroll.InstantiateLangPageButtons(i, 
                                link.Replace("page=1&", "").Replace("?", $"?page={i}&"));
                        }
                    }
                }
                else
                {
                    Debug.Log("No results");
                }
            }
            
        }
        
        /// <summary>
        /// Same flow as the non-search loader, with two differences: page links are rebuilt from
        /// searchText instead of from link, and page buttons are made only when there is more than
        /// one page. Language buttons are cleared once, before the wait.
        /// </summary>
        IEnumerator SearchBibleLanguagesAndCallForButtons(string link, string searchText, bool generatePages = false)
        {
            buttonInstantiatorSuperScroll.ClearLangButtons();
            Debug.Log(link + token);

            var getRequest = CreateRequest(link + token);
            
            yield return getRequest.SendWebRequest();

            BibleLanguages languageData = new BibleLanguages();
            
            languageData = JsonConvert.DeserializeObject<BibleLanguages>(
                getRequest.downloadHandler.text,
                new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    MissingMemberHandling = MissingMemberHandling.Ignore
                });
            
            // Only ConnectionError skips the parse result; other failures reach the data check.
            if (getRequest.result != UnityWebRequest.Result.ConnectionError)
            {
                if (languageData.data != null)
                {
                    LanguageMeta metaInfo = languageData.meta;

                    for (int i = 0; i < languageData.data.Count; i++)
                    {
                        List<LanguageDetails> namePath = languageData.data;
                        
                        buttonInstantiatorSuperScroll.InstantiateLanguageButtons(namePath[i].name, namePath[i].autonym, namePath[i].iso);
                    }
                    
                    if (generatePages)
                    {
                        // With total_pages 1 or 0, no page buttons are shown. The old ones are
                        // still removed so they do not point at an earlier search.
                        if (metaInfo.pagination.total_pages > 1)
                        {
                            ClearLanguagePageButtons();
                            for (int i = 1; i < metaInfo.pagination.total_pages + 1; i++)
                            {

    // searchText is escaped here, so callers pass the raw field text. An already escaped string
    // would have its percent signs escaped again, for example "%20" becoming "%2520".
    buttonInstantiatorSuperScroll.InstantiateSearchLangPageButtons(i, 
        $"https://4.dbt.io/api/languages/search/{System.Uri.EscapeDataString(searchText)}?page={i}&v=4&key=", searchText);
                            }
                        }
                        else
                        {
                            ClearLanguagePageButtons();
                        }
                    }
                }
                else
                {
                    Debug.Log("No results");
                }
            }
        }
        
        /// <summary>
        /// Logs every field of the first page of plain-text bibles for the "eng" language code,
        /// including production and video filesets, then the pagination block. It is run from the
        /// context menu.
        /// </summary>
        IEnumerator TestBibleData()
        {
            string iso = "eng";
            Debug.Log("https://4.dbt.io/api/bibles?language_code=" + iso + "&page=1&v=4&set_type_code=text_plain&key=" + token);
            var getRequest = CreateRequest("https://4.dbt.io/api/bibles?language_code=" + iso + "&page=1&v=4&set_type_code=text_plain&key=" + token);
            yield return getRequest.SendWebRequest();

            BibleData bibleData = new BibleData();
            
            bibleData = JsonConvert.DeserializeObject<BibleData>(
                getRequest.downloadHandler.text);


            // The vid block sits inside the prod null check, so video entries are logged only for
            // bibles that also have a prod list.
            if (getRequest.result == UnityWebRequest.Result.Success)
            {
                for (int i = 0; i < bibleData.data.Count; i++)
                {
                    Debug.Log("BIBLE DATA: [" + i + "]");

                    if (bibleData.data[i].abbr != null)
                        Debug.Log(bibleData.data[i].abbr);
                    if (bibleData.data[i].name != null)
                        Debug.Log(bibleData.data[i].name);
                    if (bibleData.data[i].vname != null)
                        Debug.Log(bibleData.data[i].vname);
                    if (bibleData.data[i].language != null)
                        Debug.Log(bibleData.data[i].language);
                    if (bibleData.data[i].autonym != null)
                        Debug.Log(bibleData.data[i].autonym);
                    
                    Debug.Log(bibleData.data[i].language_id);
                    
                    if (bibleData.data[i].language_rolv_code != null)
                        Debug.Log(bibleData.data[i].language_rolv_code);
                    if (bibleData.data[i].iso != null)
                        Debug.Log(bibleData.data[i].iso);
                    if (bibleData.data[i].date != null)
                        Debug.Log(bibleData.data[i].date);
                    
                    //***********FILESETS LIST->PROD
                    if (bibleData.data[i].filesets.prod != null)
                    {
                        for (int d = 0; d < bibleData.data[i].filesets.prod.Count; d++)
                        {
                            if (bibleData.data[i].filesets.prod != null)
                            {
                                Debug.Log("BIBLE DATA: [" + i + "] data.prod : [" + d + "]");

                                if (bibleData.data[i].filesets.prod[d].id != null)
                                    Debug.Log("prod.id: " + bibleData.data[i].filesets.prod[d].id);
                                if (bibleData.data[i].filesets.prod[d].type != null)
                                    Debug.Log("prod.id: " + bibleData.data[i].filesets.prod[d].type);
                                if (bibleData.data[i].filesets.prod[d].size != null)
                                    Debug.Log("prod.id: " + bibleData.data[i].filesets.prod[d].size);
                                if (bibleData.data[i].filesets.prod[d].stock_no != null)
                                    Debug.Log("prod.id: " + bibleData.data[i].filesets.prod[d].stock_no);
                                if (bibleData.data[i].filesets.prod[d].bitrate != null)
                                    Debug.Log("prod.id: " + bibleData.data[i].filesets.prod[d].bitrate);
                                if (bibleData.data[i].filesets.prod[d].codec != null)
                                    Debug.Log("prod.id: " + bibleData.data[i].filesets.prod[d].codec);
                                if (bibleData.data[i].filesets.prod[d].container != null)
                                    Debug.Log("prod.id: " + bibleData.data[i].filesets.prod[d].container);
                                if (bibleData.data[i].filesets.prod[d].timing_est_err != null)
                                    Debug.Log("prod.id: " + bibleData.data[i].filesets.prod[d].timing_est_err);
                                if (bibleData.data[i].filesets.prod[d].volume != null)
                                    Debug.Log("prod.id: " + bibleData.data[i].filesets.prod[d].volume);
                            }
                        }

                        //***********FILESETS LIST->VID
                        if (bibleData.data[i].filesets.vid != null)
                        {
                            for (int d = 0; d < bibleData.data[i].filesets.vid.Count; d++)
                            {
                                if (bibleData.data[i].filesets.vid != null)
                                {
                                    Debug.Log("BIBLE DATA: [" + i + "] data.vid : [" + d + "]");
                                    
                                    if (bibleData.data[i].filesets.vid[d].id != null)
                                        Debug.Log("vid.id: " + bibleData.data[i].filesets.vid[d].id);
                                    if (bibleData.data[i].filesets.vid[d].type != null)
                                        Debug.Log("vid.id: " + bibleData.data[i].filesets.vid[d].type);
                                    if (bibleData.data[i].filesets.vid[d].size != null)
                                        Debug.Log("vid.id: " + bibleData.data[i].filesets.vid[d].size);
                                    if (bibleData.data[i].filesets.vid[d].stock_no != null)
                                        Debug.Log("vid.id: " + bibleData.data[i].filesets.vid[d].stock_no);
                                    if (bibleData.data[i].filesets.vid[d].volume != null)
                                        Debug.Log("vid.id: " + bibleData.data[i].filesets.vid[d].volume);
                                    if (bibleData.data[i].filesets.vid[d].youtube_playlist_id_JHN != null)
                                        Debug.Log("vid.id: " + bibleData.data[i].filesets.vid[d].youtube_playlist_id_JHN);
                                    if (bibleData.data[i].filesets.vid[d].youtube_playlist_id_LUK != null)
                                        Debug.Log("vid.id: " + bibleData.data[i].filesets.vid[d].youtube_playlist_id_LUK);
                                    if (bibleData.data[i].filesets.vid[d].youtube_playlist_id_MAT != null)
                                        Debug.Log("vid.id: " + bibleData.data[i].filesets.vid[d].youtube_playlist_id_MAT);
                                    if (bibleData.data[i].filesets.vid[d].youtube_playlist_id_MRK != null)
                                        Debug.Log("vid.id: " + bibleData.data[i].filesets.vid[d].youtube_playlist_id_MRK);
                                }
                            }
                        }
                    }
                    
                    
                }
                
                Debug.Log(bibleData.meta.pagination.total);
                Debug.Log(bibleData.meta.pagination.per_page);
                Debug.Log(bibleData.meta.pagination.current_page);
                Debug.Log(bibleData.meta.pagination.last_page);
                if (bibleData.meta.pagination.next_page_url != null)
                    Debug.Log(bibleData.meta.pagination.next_page_url);
                if (bibleData.meta.pagination.prev_page_url != null)
                    Debug.Log(bibleData.meta.pagination.prev_page_url);
                Debug.Log(bibleData.meta.pagination.from);
                Debug.Log(bibleData.meta.pagination.to);
                
            }
        }
        
        
        /// <summary>
        /// Lists the first page of plain-text bibles for iso. Each production fileset of type
        /// "text_plain" becomes a bible button unless its id is in the saved null list. The label
        /// is vname, else name; an entry with neither is skipped. foundCounter counts the buttons
        /// so an empty result can be reported.
        /// </summary>
        IEnumerator GetTextBiblesAndCallForButtons(string iso, string autonym)
        {
            // Recorded before the request, so it changes even when the request fails.
            _activeLanguage = iso;

            Debug.Log("https://4.dbt.io/api/bibles?language_code=" + iso + "&page=1&v=4&set_type_code=text_plain&key=" + token);
            var getRequest = CreateRequest("https://4.dbt.io/api/bibles?language_code=" + iso + "&page=1&v=4&set_type_code=text_plain&key=" + token);
            yield return getRequest.SendWebRequest();

            BibleData bibleData = new BibleData();
            
            bibleData = JsonConvert.DeserializeObject<BibleData>(
                getRequest.downloadHandler.text,
                new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore 
                });

            
            // The filter list is read fresh from PlayerPrefs rather than from nullFilesets. Only
            // saved ids are filtered; an id held only in memory still shows.
            NullFilesets nullFileSetsList = new NullFilesets();
            
            nullFileSetsList = 
                JsonConvert.DeserializeObject<NullFilesets>(PlayerPrefs.GetString("NullFilesets"));
            
            // Null here means nothing could be parsed from the saved string, and the unfiltered
            // branch below is taken.
            if (nullFileSetsList != null)
            {
                Debug.Log(PlayerPrefs.GetString("NullFilesets"));
            }
            
            if (getRequest.result == UnityWebRequest.Result.Success)
            {
                infoText.text = autonym;
                
                buttonInstantiatorSuperScroll.ClearBibleButtons();
            
                ClearChapterButtons();
                ClearVersesText();
                ClearCopyrightText();

                int foundCounter = 0;
                
                for (int i = 0; i < bibleData.data.Count; i++)
                {
                    var vname = bibleData.data[i].vname;
                    var name = bibleData.data[i].name;
                    var abbr = bibleData.data[i].abbr;

                    // A bible with no prod list adds nothing and leaves foundCounter unchanged.
                    if (bibleData.data[i].filesets.prod != null)
                    {
                        for (int d = 0; d < bibleData.data[i].filesets.prod.Count; d++)
                        {
                            var prod = bibleData.data[i].filesets.prod[d];
                            // The fileset's volume is passed as the button's second argument.
                            var volume = prod.volume;

                            if (prod != null)
                            {
                                // Only entries whose type is exactly "text_plain" get a button;
                                // the comparison is case-sensitive.
                                if (prod.type == "text_plain")
                                {
                                    //FILTER OUT NULL FILESET LIST HERE
                                    if (nullFileSetsList != null)
                                    {
                                        if (!nullFileSetsList.null_filesets_list.Contains(prod.id))
                                        {
                                            // vname wins over name. For example, an empty vname
                                            // with name "X" gives a button labelled "X"; when both
                                            // are empty, no button is made and nothing is counted.
                                            if (vname != null && vname != "")
                                            {
                                                buttonInstantiatorSuperScroll.InstantiateBibleButtons(vname, volume, prod.size,
                                                    prod.id, abbr);
                                                foundCounter++;
                                            }
                                            else if (name != null && name != "")
                                            {
                                                buttonInstantiatorSuperScroll.InstantiateBibleButtons(name, volume, prod.size,
                                                    prod.id, abbr);
                                                foundCounter++;
                                            }
                                        }
                                    }
                                    else//NO NULL FILE SET LIST
                                    {
                                        if (vname != null && vname != "")
                                        {
                                            buttonInstantiatorSuperScroll.InstantiateBibleButtons(vname, volume, prod.size,
                                                prod.id, abbr);
                                            foundCounter++;
                                        }
                                        else if (name != null && name != "")
                                        {
                                            buttonInstantiatorSuperScroll.InstantiateBibleButtons(name, volume, prod.size,
                                                prod.id, abbr);
                                            foundCounter++;
                                        }
                                    }
                                    
                                }
                            }
                        }
                    }
                }

                // Example: a language whose only text fileset is in the null list makes zero
                // buttons, and the yellow message stays for 10 seconds.
                if (foundCounter < 1)
                {
                    InformationMessage(
                        "Sorry, no bibles with text content currently available here for this language! Please check back later", 
                        10, Color.yellow);
                }
            }
            
        }
        
        
        /// <summary>
        /// Same listing, but without the set_type_code query and with limit=25; it still keeps only
        /// "text_plain" production filesets. It does not consult the null list, passes abbr where
        /// the text list passes volume, and uses abbr as the label when vname and name are empty.
        /// It keeps no count and shows no message.
        /// </summary>
        IEnumerator GetAllBiblesAndCallForButtons(string iso)
        {
            _activeLanguage = iso;

            Debug.Log("https://4.dbt.io/api/bibles?language_code=" + iso + "&page=1&limit=25&v=4&key=" + token);
            var getRequest = CreateRequest("https://4.dbt.io/api/bibles?language_code=" + iso + "&page=1&limit=25&v=4&key=" + token);
            yield return getRequest.SendWebRequest();

            BibleData bibleData = new BibleData();
            
            bibleData = JsonConvert.DeserializeObject<BibleData>(
                getRequest.downloadHandler.text,
                new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore 
                });

            if (getRequest.result == UnityWebRequest.Result.Success)
            {
                buttonInstantiatorSuperScroll.ClearBibleButtons();
            
                ClearChapterButtons();
                ClearVersesText();
                ClearCopyrightText();

                for (int i = 0; i < bibleData.data.Count; i++)
                {
                    var vname = bibleData.data[i].vname;
                    var name = bibleData.data[i].name;
                    var abbr = bibleData.data[i].abbr;

                    if (bibleData.data[i].filesets.prod != null)
                    {
                        for (int d = 0; d < bibleData.data[i].filesets.prod.Count; d++)
                        {
                            // Unlike the text list, each fileset entry is null-checked before its
                            // fields are read.
                            if (bibleData.data[i].filesets.prod[d] != null)
                            {
                                if (bibleData.data[i].filesets.prod[d].type == "text_plain")
                                {
                                    if (vname != null && vname != "")
                                    {
                                        buttonInstantiatorSuperScroll.InstantiateBibleButtons(vname, abbr, bibleData.data[i].filesets.prod[d].size, bibleData.data[i].filesets.prod[d].id, abbr);
                                    }
                                    else if (name != null && name != "")
                                    {
                                        buttonInstantiatorSuperScroll.InstantiateBibleButtons(name, abbr, bibleData.data[i].filesets.prod[d].size, bibleData.data[i].filesets.prod[d].id, abbr);
                                    }
                                    else
                                   {
                                        buttonInstantiatorSuperScroll.InstantiateBibleButtons(abbr, abbr, bibleData.data[i].filesets.prod[d].size, bibleData.data[i].filesets.prod[d].id, abbr);
                                   }
                                }
                            }
                        }
                    }
                }

            }
            
        }
        IEnumerator GetBooksAndCallForButtons(string fileset, string abbr)
        {
            buttonInstantiatorSuperScroll.ClearBookButtons();
            ClearChapterButtons();
            ClearVersesText();
            
            _activeFileset = fileset;
            
            Debug.Log("https://4.dbt.io/api/bibles/"
                      + fileset + "/book?v=4&key=" + token);
            
            var getRequest = CreateRequest("https://4.dbt.io/api/bibles/"
                                           + fileset + "/book?v=4&key=" + token);
            yield return getRequest.SendWebRequest();

            BookData bookData = new BookData();
            
                bookData = JsonConvert.DeserializeObject<BookData>(
                    getRequest.downloadHandler.text);
            

            // Only ConnectionError is excluded, so server error replies reach the data check and
            // then the error path.
            if (getRequest.result != UnityWebRequest.Result.ConnectionError)
            {
                if (bookData.data != null)
                {
                    for (int i = 0; i < bookData.data.Count; i++)
                    {
                        // Null book entries are skipped, and so are books with neither a short
                        // name nor a name.
                        if (bookData.data[i] != null)
                        {
                            var name_short = bookData.data[i].name_short;
                            var name = bookData.data[i].name;

                            if (name_short != null && name_short != "")
                            {
                                // The chapter count is the length of the book's chapters array; an
                                // array of 50 entries gives 50, which MakeChapterButtons turns
                                // into buttons 1 to 50.
                                buttonInstantiatorSuperScroll.InstantiateBookButtons(name_short, bookData.data[i].book_id,
                                    bookData.data[i].chapters.Length);
                            }
                            else if (name != null && name != "")
                            {
                                buttonInstantiatorSuperScroll.InstantiateBookButtons(name, bookData.data[i].book_id,
                                    bookData.data[i].chapters.Length);
                            }
                        }
                    }
                }
                else
                {
                    // The same body is parsed a second time as ErrorData. This path expects an
                    // error object with message, status_code and action.
                    ErrorData error = JsonConvert.DeserializeObject<ErrorData>(
                        getRequest.downloadHandler.text);

                    copyrightText.text = 
                        " *** NOTE *** " + 
                        error.error.message +
                        ". Status code: " + error.error.status_code +
                        " : Action: " + error.error.action +
                        "  *** NOTE ***";
                    
                    // List.Add does not check for an existing entry, so a bible that fails twice
                    // stores its id twice; Contains matches it either way.
                    nullFilesets.null_filesets_list.Add(fileset);
                    InformationMessage("Remembering this bible so it does not show next time, because it currently has no content; click RESET to reset", 10, Color.yellow);
                    // The whole list is saved each time, including any id seeded in Start, so
                    // PlayerPrefs matches nullFilesets after each failure.
                    PlayerPrefs.SetString("NullFilesets", JsonConvert.SerializeObject(nullFilesets));
                    Debug.Log(PlayerPrefs.GetString("NullFilesets"));
                }
            }
        }
        
        
        /// <summary>
        /// Public coroutine that callers start themselves. It requests books by abbr and makes abbr
        /// the active fileset, but the fileset argument is what gets saved to the null list on
        /// error. Unlike the other loader, it does not clear the book, chapter or verse displays
        /// first.
        /// </summary>
        public IEnumerator GetBooksAndCallForButtonsAbbr(string fileset, string abbr)
        {
            _activeFileset = abbr;
            
            Debug.Log("https://4.dbt.io/api/bibles/"
                      + abbr + "/book?v=4&key=" + token);
            
            var getRequest = CreateRequest("https://4.dbt.io/api/bibles/"
                                           + abbr + "/book?v=4&key=" + token);
            yield return getRequest.SendWebRequest();

            BookData bookData = new BookData();
            
            bookData = JsonConvert.DeserializeObject<BookData>(
                getRequest.downloadHandler.text);
            

            if (getRequest.result != UnityWebRequest.Result.ConnectionError)
            {
                if (bookData.data != null)
                {
                    for (int i = 0; i < bookData.data.Count; i++)
                    {
                        if (bookData.data[i] != null)
                        {
                            var name_short = bookData.data[i].name_short;
                            var name = bookData.data[i].name;

                            if (name_short != null && name_short != "")
                            {
                                buttonInstantiatorSuperScroll.InstantiateBookButtons(name_short, bookData.data[i].book_id,
                                    bookData.data[i].chapters.Length);
                            }
                            else if (name != null && name != "")
                            {
                                buttonInstantiatorSuperScroll.InstantiateBookButtons(name, bookData.data[i].book_id,
                                    bookData.data[i].chapters.Length);
                            }
                        }
                    }
                }
                else
                {
                    ErrorData error = JsonConvert.DeserializeObject<ErrorData>(
                        getRequest.downloadHandler.text);
                    
                    copyrightText.text = 
                        " *** NOTE *** " + 
                        error.error.message +
                        ". Status code: " + error.error.status_code +
                        " : Action: " + error.error.action +
                        "  *** NOTE ***";
                    
                    nullFilesets.null_filesets_list.Add(fileset);
                    InformationMessage("Remembering this bible so it does not show next time, because it currently has no content; click RESET to reset", 10, Color.yellow);
                    PlayerPrefs.SetString("NullFilesets", JsonConvert.SerializeObject(nullFilesets));
                    Debug.Log(PlayerPrefs.GetString("NullFilesets"));
                }
            }
        }
        
        /// <summary>
        /// Clears only the chapter buttons, through the instantiator.
        /// </summary>
        public void ClearChapterButtons()
        {
            buttonInstantiatorSuperScroll.ClearChapterButtons();
        }
        
        /// <summary>
        /// Sets the active book before building, so a later ShowVerses uses this book. For example,
        /// chapters 3 gives buttons 1, 2 and 3; 0 or less leaves only the clear.
        /// </summary>
        public void MakeChapterButtons(string bookID, int chapters)
        {
            ClearChapterButtons();
            
            _activeBook = bookID;
            for (int i = 1; i < chapters + 1; i++)
            {
                buttonInstantiatorSuperScroll.InstantiateChapterButtons(i, _activeBook);
            }
        }
        
        // Returning verses pertaining to the desired chapter
        IEnumerator RequestBibleVerses(string filesetId, string bookId, int chapter)
        {
            // The chapter path is fileset, then book, then chapter number; the reply's verse list
            // becomes one string in versesText.
            Debug.Log("https://4.dbt.io/api/bibles/filesets/" 
                      + filesetId 
                      + "/" 
                      + bookId 
                      + "/" 
                      + chapter
                      + "?v=4&key="
                      + token);

            var getRequest = CreateRequest("https://4.dbt.io/api/bibles/filesets/" + filesetId + "/" + bookId + "/" 
                                           + chapter + "?v=4&key=" + token);

            yield return getRequest.SendWebRequest();
            
            VerseData versesData = new VerseData();
            
            versesData = JsonConvert.DeserializeObject<VerseData>(
                getRequest.downloadHandler.text);


            if (getRequest.result != UnityWebRequest.Result.ConnectionError)
            {
                // The text and scroll position are reset before the data check, so a reply without
                // data leaves an empty view.
                versesText.text = "";
                versesTextObj.position = new Vector3(versesTextObj.position.x, 0, versesTextObj.position.z);

                if (versesData.data != null)
                {
                    List<VerseDetails> details = versesData.data;
                for (int i = 0; i < versesData.data.Count; i++)
                {
                        // The two toggles give four layouts. Verse numbers come from list position
                        // plus one, not from the reply, so the first returned verse shows as 1.
                        // With verses A and B: both on gives " 1 A\n 2 B\n"; numbers only gives "1
                        // A 2 B "; newline only gives "A\nB\n"; neither gives "A B ".
                        if (_showVerseNumbers && _newLineForEachVerse)
                        {
                            versesText.text += $" {i+1} {details[i].verse_text}\n"; // Return with verse number "1" and newline "\n"
                        }
                        else if (_showVerseNumbers)
                        {
                            versesText.text += $"{i+1} {details[i].verse_text} "; // Return with verse number "1"
                        }
                        else if (_newLineForEachVerse)
                        {
                            versesText.text += details[i].verse_text + "\n"; //Return with new lines "\n"
                        }
                        else
                        {
                            versesText.text += details[i].verse_text + " ";
                        }
                        
                }
                }
                else
                {
                    Debug.Log("Sorry, there was an error; looks like this bible isn't available currently");
                }
            }
        }

        public void ClearVersesText()
        {
            versesText.text = "";
        }
        
        
        IEnumerator Testopyright(string filesetId)
        {
            filesetId = "";
            ClearVersesText();
            
            Debug.Log("https://4.dbt.io/api/bibles/filesets/" + 
                                  filesetId + 
                                  "/copyright?v=4&key=" + token);   

            var getRequest = CreateRequest("https://4.dbt.io/api/bibles/filesets/" + 
                                           filesetId + 
                                           "/copyright?v=4&key=" + token);

            yield return getRequest.SendWebRequest();
            
            CopyrightData copyrightData = new CopyrightData();
            
            copyrightData = JsonConvert.DeserializeObject<CopyrightData>(
                getRequest.downloadHandler.text,
                new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore 
                });

            if (getRequest.result == UnityWebRequest.Result.Success)
            {
                if (copyrightData != null)
                {
                    if (copyrightData.id != null)
                        Debug.Log(copyrightData.id);

                    if (copyrightData.asset_id != null)
                        Debug.Log(copyrightData.asset_id);

                    if (copyrightData.type != null)
                        Debug.Log(copyrightData.type);

                    if (copyrightData.size != null)
                        Debug.Log(copyrightData.size);

                    if (copyrightData.copyright.copyright_date != null)
                        Debug.Log(copyrightData.copyright.copyright_date);

                    if (copyrightData.copyright.copyright != null)
                        Debug.Log(copyrightData.copyright.copyright);

                    if (copyrightData.copyright.copyright_description != null)
                        Debug.Log(copyrightData.copyright.copyright_description);

                    if (copyrightData.copyright.created_at != null)
                        Debug.Log(copyrightData.copyright.created_at);

                    if (copyrightData.copyright.updated_at != null)
                        Debug.Log(copyrightData.copyright.updated_at);

                    Debug.Log(copyrightData.copyright.open_access);


                    if (copyrightData.copyright.organizations != null)
                    {
                        for (int i = 0; i < copyrightData.copyright.organizations.Count; i++)
                        {
                            Debug.Log($"Copyright.Organizations[{i}]");
                            Organizations orgs = copyrightData.copyright.organizations[i];
                        
                            Debug.Log(orgs.id);
                        
                            if (orgs.slug != null)
                                Debug.Log(orgs.slug);
                        
                            if (orgs.abbreviation != null)
                                Debug.Log(orgs.abbreviation);
                        
                            if (orgs.primaryColor != null)
                                Debug.Log(orgs.primaryColor);
                        
                            if (orgs.secondaryColor != null)
                                Debug.Log(orgs.secondaryColor);
                        
                            Debug.Log(orgs.inactive);
                        
                            if (orgs.url_facebook != null)
                                Debug.Log(orgs.url_facebook);
                        
                            if (orgs.url_website != null)
                                Debug.Log(orgs.url_website);
                        
                            if (orgs.url_donate != null)
                                Debug.Log(orgs.url_donate);
                        
                            if (orgs.url_twitter != null)
                                Debug.Log(orgs.url_twitter);
                        
                            if (orgs.address != null)
                                Debug.Log(orgs.address);
                        
                            if (orgs.address2 != null)
                                Debug.Log(orgs.address2);
                        
                            if (orgs.city != null)
                                Debug.Log(orgs.city);
                        
                            if (orgs.state != null)
                                Debug.Log(orgs.state);
                        
                            if (orgs.country != null)
                                Debug.Log(orgs.country);
                        
                            Debug.Log(orgs.zip);
                        
                            if (orgs.phone != null)
                                Debug.Log(orgs.phone);
                        
                            if (orgs.email != null)
                                Debug.Log(orgs.email);
                            
                            if (orgs.email_director != null)
                                Debug.Log(orgs.email_director);
                        
                            Debug.Log(orgs.latitude);
                        
                            Debug.Log(orgs.longitude);
                        
                            if (orgs.laravel_through_key != null)
                                Debug.Log(orgs.laravel_through_key);
                        
                        
                        
                            // The logo and translation loops expect both lists to be present on
                            // each organization.
                            for (int l = 0; l < orgs.logos.Count; l++)
                            {
                                Logos logos = orgs.logos[l];
                            
                                Debug.Log(logos.language_id);
                            
                                if (logos.language_iso != null)
                                    Debug.Log(logos.language_iso);
                            
                                if (logos.url != null)
                                    Debug.Log(logos.url);
                            
                                Debug.Log(logos.icon);
                            }

                            for (int t = 0; t < orgs.translations.Count; t++)
                            {
                                Translations translations = orgs.translations[t];
                        
                        
                                Debug.Log(translations.language_id);
                                Debug.Log(translations.vernacular);
                                Debug.Log(translations.alt);
                            
                                if (translations.name != null)
                                    Debug.Log(translations.name);
                            
                                if (translations.description_short != null)
                                    Debug.Log(translations.description_short);
                            
                            }
                        }
                    }
                }
                else
                {
                    Debug.Log("Sorry, there was an error retrieving copyright data");
                }
            }
        }

        IEnumerator RequestCopyright(string filesetId)
        {
            ClearVersesText();
            
            Debug.Log("https://4.dbt.io/api/bibles/filesets/" + 
                      filesetId + 
                      "/copyright?v=4&key=" + token);   

            var getRequest = CreateRequest("https://4.dbt.io/api/bibles/filesets/" + 
                                           filesetId + 
                                           "/copyright?v=4&key=" + token);

            yield return getRequest.SendWebRequest();
            
            CopyrightData copyrightData = new CopyrightData();
            
            copyrightData = JsonConvert.DeserializeObject<CopyrightData>(
                getRequest.downloadHandler.text,
                new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore 
                });

            if (getRequest.result == UnityWebRequest.Result.Success)
            {
                if (copyrightData?.copyright != null)
                {
                    copyrightText.text = "";
                    
                    string date = "";
                    string data = "";

                    if (copyrightData.copyright.copyright_date != null)
                    {
                        date = copyrightData.copyright.copyright_date;
                    }
                    
                    if (copyrightData.copyright.copyright != null)
                    {
                        data = copyrightData.copyright.copyright;
                    }

                    copyrightText.text = "Copyright information: " + date + " " + data + ". Organization(s): ";

                    // A missing organizations list counts as empty, so the line then ends after
                    // "Organization(s): ".
                    foreach (Organizations orgs in copyrightData.copyright.organizations ?? new List<Organizations>())
                    {
                        string org = "";
                        string website = "";
                        
                        if (orgs.slug != null)
                        {
                            org = orgs.slug;
                        }

                        if (orgs.url_website != null)
                        {
                            website = orgs.url_website;
                        }

                        copyrightText.text += org + ": " + website + " ";
                    }
                }
                else
                {
                    Debug.Log("Sorry, there was an error retrieving copyright data");
                }
            }
        }
        
        public void ClearCopyrightText()
        {
            copyrightText.text = "";
        }


        /// <summary>
        /// Requests and parses the book list for TEMP, using the same URL shape as the book
        /// loaders.
        /// </summary>
        IEnumerator SampleCreateRequest(string TEMP)
        {
            Debug.Log("https://4.dbt.io/api/bibles/" + TEMP + "/book?v=4&key=" + token);
            var getRequest = CreateRequest("https://4.dbt.io/api/bibles/" + TEMP + "/book?v=4&key=" + token);
            yield return getRequest.SendWebRequest();

            BookData bookData = new BookData();
            
            bookData = JsonConvert.DeserializeObject<BookData>(
                getRequest.downloadHandler.text);
            

            if (getRequest.result == UnityWebRequest.Result.Success)
            {
                
            }
        }
        
        
        
        /// <summary>
        /// Every request in this class is built here. The constructor that takes only a URL leaves
        /// the method as GET, and the buffer handler is what makes downloadHandler.text readable
        /// after SendWebRequest. Callers append the key to path before calling.
        /// </summary>
        UnityWebRequest CreateRequest(string path)
        {
            var request = new UnityWebRequest(path);
            request.downloadHandler = new DownloadHandlerBuffer();
            // Sent on every request, even though these GET requests carry no body.
            request.SetRequestHeader("Content-Type", "application/json");
            return request;
        }


        /// <summary>
        /// Sets one header on a request; it has to run before the request is sent.
        /// </summary>
        void AttachHeader(UnityWebRequest request, string key, string value)
        {
            request.SetRequestHeader(key, value);
        }

        public class PostData
        {
            public string Hero;
            public int PowerLevel;
        }

        public class PostResult
        {
            public string success { get; set; }
        }

        /// <summary>
        /// Explicit values 0, 1 and 2 fix each member's integer value.
        /// </summary>
        public enum RequestType
        {
            Get = 0,
            Post = 1,
            Put = 2,
        }
   }
}

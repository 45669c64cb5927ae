/*
 * Builds and removes the runtime button lists for languages, language pages, Bibles, books,
 * chapters, verses and questions. Each kind has a list that owns its clones, a Clear method that
 * destroys them and empties the list, and an Instantiate method that does four things: it clones a
 * prefab, keeps the clone in the list, attaches it under a fixed parent, and copies labels and
 * data onto the clone's button component. For languages, Bibles, books, chapters and verses, the
 * static BibleBrain.UsingOldUi picks between an old-UI and a new-UI prefab. The typing input field
 * of BibleBrain is moved between a parking parent and a slot among the verse buttons.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Torvitro
{
    public class ButtonInstantiator : MonoBehaviour
    {
        /// <summary>
        /// Used only by the input-field methods; the rest of the class reaches BibleBrain only
        /// through the static UsingOldUi.
        /// </summary>
        [SerializeField] BibleBrain bibleBrain;
        // bible chapter button
        public List<GameObject> chapterButtonsList = new List<GameObject>();
        // bible verse button
        public List<GameObject> verseButtonsList = new List<GameObject>();
        // language
        public List<GameObject> languageButtonsList = new List<GameObject>();
        // bible
        public List<GameObject> bibleButtonsList = new List<GameObject>();
        // bible book
        public List<GameObject> bookButtonsList = new List<GameObject>();
        // pagination buttons
        public List<GameObject> langPageButtonsList = new List<GameObject>();
        // questions button list
        public List<GameObject> questionButtonsList = new List<GameObject>();
        // answer button list
        public List<GameObject> answerButtonsList = new List<GameObject>();
        // scripture button list
        public List<GameObject> scriptureButtonsList = new List<GameObject>();

        // GameObjects
        [SerializeField] GameObject languageBtnPrefabNewUi;
        /// <summary>
        /// For language, Bible, book, chapter and verse buttons there is an old-UI prefab here and
        /// a NewUi counterpart chosen by UsingOldUi; each Parent field is the container the clones
        /// are attached to.
        /// </summary>
        [SerializeField] GameObject languageButtonPrefab;
        [SerializeField] GameObject languageButtonPrefabParent;
        [SerializeField] GameObject langPageButtonPrefab;
        [SerializeField] GameObject langSearchPageButtonPrefab;
        [SerializeField] GameObject langPageButtonPrefabParent;
        [SerializeField] GameObject prevButtonPrefab;
        [SerializeField] GameObject nextButtonPrefab;
        [SerializeField] GameObject bibleBtnPrefabNewUi;
        [SerializeField] GameObject bibleButtonPrefab;
        [SerializeField] GameObject bibleButtonPrefabParent;
        [SerializeField] GameObject bookBtnPrefabNewUi;
        [SerializeField] GameObject bookButtonPrefab;
        [SerializeField] GameObject bookButtonPrefabParent;
        [SerializeField] GameObject chapterBtnPrefabNewUi;
        [SerializeField] GameObject chapterButtonPrefab;
        [SerializeField] GameObject chapterButtonPrefabParent;
        /// <summary>
        /// Holds the typing input field while it is hidden, outside the verse button container.
        /// </summary>
        [SerializeField] GameObject parkParentInputField;
        [SerializeField] GameObject verseBtnPrefabNewUi;
        [SerializeField] GameObject verseButtonPrefab;
        [SerializeField] GameObject verseButtonParent;
        [SerializeField] GameObject questionButton;
        [SerializeField] GameObject questionButtonParent;

        // 1.
        // LANGUAGES
        public void ClearLangButtons()
        {
            // Destroy is deferred to the end of the frame, but the list is emptied at once, so
            // clones added after this call are never in the destroyed set.
            if (languageButtonsList != null && languageButtonsList.Count > 0)
            {
                foreach (var btn in languageButtonsList)
                {
                    Destroy(btn);
                }

                languageButtonsList.Clear();
            }
        }

        public void CommonLangButtonClicked()
        {
            // Clearing first leaves the list holding exactly the 16 buttons created below, plus
            // nothing left over from an earlier page or search.
            ClearLangButtons();
            
            InstantiateLanguageButtons("English", "English", "eng");
            InstantiateLanguageButtons("Hawai’i Pidgin", "Hawai’i Pidgin", "hwc");
            InstantiateLanguageButtons("普通話", "普通話", "cmn");
            InstantiateLanguageButtons("粵語", "粵語", "yue");
            InstantiateLanguageButtons("हिन्दी", "हिन्दी", "hin");
            InstantiateLanguageButtons("Español", "Español", "spa");
            InstantiateLanguageButtons("Français", "Français", "fra");
            InstantiateLanguageButtons("العربية  Arabic", "العربية", "arb");
            InstantiateLanguageButtons("বাংলা - Bangla", "বাংলা - Bangla", "ben");
            InstantiateLanguageButtons("русский язык (russkij jazyk)", "русский язык (russkij jazyk)", "rus");
            InstantiateLanguageButtons("português", "português", "por");
            InstantiateLanguageButtons("اُردُو(Urdū)", "اُردُو(Urdū)", "urd");
            InstantiateLanguageButtons("Indonesian", "Indonesian", "ind");
            InstantiateLanguageButtons("Deutsch (German)", "Deutsch (German)", "deu");
            InstantiateLanguageButtons("Tagalog", "Tagalog", "tgl");
            InstantiateLanguageButtons("Korean", "Korean", "kor");
        }
        
        /// <summary>
        /// The label is the autonym alone when both names match, otherwise "autonym / language";
        /// among the calls above only the Arabic entry passes two different strings.
        /// </summary>
        public void InstantiateLanguageButtons(string language, string autonym, string iso)
        {
            GameObject clone;
            if (BibleBrain.UsingOldUi)
            {
                clone = Instantiate(languageButtonPrefab);
            }
            else
            {
                clone = Instantiate(languageBtnPrefabNewUi);
            }

            // Instantiate copies the prefab's active state, so the clone is switched on
            // explicitly; it is listed first so ClearLangButtons can always reach it.
            languageButtonsList.Add(clone);
            clone.SetActive(true);
            // Passing false keeps the prefab's local position, rotation and scale rather than its
            // world placement, so the parent's layout positions the button.
            clone.transform.SetParent(languageButtonPrefabParent.transform, false);
            if (language == autonym)
            {
                clone.GetComponentInChildren<Text>().text = autonym;
            }
            else
            {
                clone.GetComponentInChildren<Text>().text = autonym + " / " + language;
            }
            // Assumes the chosen prefab carries a LanguageButtons component; without it this line
            // throws a NullReferenceException.
            LanguageButtons langBtns = clone.GetComponent<LanguageButtons>();
            langBtns.iso = iso;
            langBtns.autonym = autonym;
        }

        // 2.
        // langPageButtonsList
        // PageButton
        public void ClearLangPageButtons()
        {
            if (langPageButtonsList != null && langPageButtonsList.Count > 0)
            {
                foreach (var btn in langPageButtonsList)
                {
                    Destroy(btn);
                }

                langPageButtonsList.Clear();
            }
        }

        /// <summary>
        /// Page buttons go into langPageButtonsList, separate from the language list, so changing
        /// pages can clear them independently; page 3 is labelled "3".
        /// </summary>
        public void InstantiateLangPageButtons(int page, string link)
        {
            GameObject clone = Instantiate(langPageButtonPrefab);
            langPageButtonsList.Add(clone);
            clone.SetActive(true);
            clone.transform.SetParent(langPageButtonPrefabParent.transform, false);
            clone.GetComponentInChildren<Text>().text = page.ToString();

            PageButton pgBtn = clone.GetComponent<PageButton>();
            pgBtn.page = page;
            pgBtn.link = link;
        }

        /// <summary>
        /// Shares the list and parent with plain page buttons, so ClearLangPageButtons removes both
        /// kinds; the search text is carried so the page request can repeat the search.
        /// </summary>
        public void InstantiateSearchLangPageButtons(int page, string link, string searchText)
        {
            GameObject clone = Instantiate(langSearchPageButtonPrefab);
            langPageButtonsList.Add(clone);
            clone.SetActive(true);
            clone.transform.SetParent(langPageButtonPrefabParent.transform, false);
            clone.GetComponentInChildren<Text>().text = page.ToString();
            SearchPageButton pgBtn = clone.GetComponent<SearchPageButton>();
            pgBtn.page = page;
            pgBtn.link = link;
            pgBtn.searchText = searchText;
        }

        /// <summary>
        /// The previous and next buttons are stored in languageButtonsList and parented with the
        /// language buttons, so ClearLangButtons removes them, not ClearLangPageButtons; with count
        /// 50, page 2 of 7, this label reads "2 / 7; 50 &lt;&lt;&lt;".
        /// </summary>
        public void InstantiatePrevButton(int count, int currentPage, int totalPages, string link)
        {
            GameObject clone = Instantiate(prevButtonPrefab);
            languageButtonsList.Add(clone);
            clone.SetActive(true);
            clone.transform.SetParent(languageButtonPrefabParent.transform, false);
            clone.GetComponentInChildren<Text>().text = $"{currentPage} / {totalPages}; {count} <<<";
            PreviousButton preBtn = clone.GetComponent<PreviousButton>();
            preBtn.prevLink = link;
        }

        public void InstantiateNextButton(int count, int currentPage, int totalPages, string link)
        {
            GameObject clone = Instantiate(nextButtonPrefab);
            languageButtonsList.Add(clone);
            clone.SetActive(true);
            clone.transform.SetParent(languageButtonPrefabParent.transform, false);
            // Same values give "2 / 7; >>> 50", with the arrows on the other side of the count.
            clone.GetComponentInChildren<Text>().text = $"{currentPage} / {totalPages}; >>> {count}";

            NextButton nextBtn = clone.GetComponent<NextButton>();
            nextBtn.nextLink = link;
        }

        // 3.
        // BIBLES
        public void ClearBibleButtons()
        {
            if (bibleButtonsList != null && bibleButtonsList.Count > 0)
            {
                foreach (var btn in bibleButtonsList)
                {
                    Destroy(btn);
                }

                bibleButtonsList.Clear();
            }
        }

        public void InstantiateBibleButtons(string vName, string volume, string size, string fileset, string abbr)
        {
            GameObject clone;
            if (BibleBrain.UsingOldUi)
            {
                clone = Instantiate(bibleButtonPrefab);
            }
            else
            {
                clone = Instantiate(bibleBtnPrefabNewUi);
            }

            bibleButtonsList.Add(clone);
            clone.SetActive(true);
            clone.transform.SetParent(bibleButtonPrefabParent.transform, false);
            // For example, a name "Version" with size "NT" shows "Version : NT"; the size is also
            // passed on to BibleBrain when the button is clicked.
            clone.GetComponentInChildren<Text>().text = vName + " : " + size;
            BibleButtons bibBtns = clone.GetComponent<BibleButtons>();
            bibBtns.volume = volume;
            bibBtns.fileset = fileset;
            bibBtns.abbr = abbr;
            bibBtns.size = size;
        }

        // 4.
        public void ClearBookButtons()
        {
            if (bookButtonsList != null && bookButtonsList.Count > 0)
            {
                foreach (var btn in bookButtonsList)
                {
                    Destroy(btn);
                }

                bookButtonsList.Clear();
            }
        }

        /// <summary>
        /// The chapter count and testament are stored on the button alongside the id and name; only
        /// the book name appears in the label.
        /// </summary>
        public void InstantiateBookButtons(string book, string book_id, int chapters, string testament)
        {
            GameObject clone;
            if (BibleBrain.UsingOldUi)
            {
                clone = Instantiate(bookButtonPrefab);
            }
            else
            {
                clone = Instantiate(bookBtnPrefabNewUi);
            }

            bookButtonsList.Add(clone);
            clone.SetActive(true);
            clone.transform.SetParent(bookButtonPrefabParent.transform, false);
            clone.GetComponentInChildren<Text>().text = book;
            BookButtons bookBtns = clone.GetComponent<BookButtons>();
            bookBtns.book_id = book_id;
            bookBtns.numberOfChapters = chapters;
            bookBtns.bookName = book;
            bookBtns.testament = testament;
        }

        // 5.
        // CHAPTERS
        public void ClearChapterButtons()
        {
            if (chapterButtonsList != null && chapterButtonsList.Count > 0)
            {
                foreach (var btn in chapterButtonsList)
                {
                    Destroy(btn);
                }

                chapterButtonsList.Clear();
            }
        }

        public void InstantiateChapterButtons(int chapter, string book_id, string bookName)
        {
            GameObject clone;
            if (BibleBrain.UsingOldUi)
            {
                clone = Instantiate(chapterButtonPrefab);
            }
            else
            {
                clone = Instantiate(chapterBtnPrefabNewUi);
            }

            chapterButtonsList.Add(clone);
            clone.SetActive(true);
            clone.transform.SetParent(chapterButtonPrefabParent.transform, false);
            // The label shows the book id, not the full name: book_id "ABC" with chapter 3 reads
            // "ABC: 3".
            clone.GetComponentInChildren<Text>().text = book_id + ": " + chapter.ToString();
            ChapterButtons chptBtns = clone.GetComponent<ChapterButtons>();
            chptBtns.chapter = chapter;
            chptBtns.book_id = book_id;
            chptBtns.bookName = bookName;
        }


        // 6.
        // VERSES 
        public void ClearVerseButtons()
        {
            if (verseButtonsList != null && verseButtonsList.Count > 0)
            {
                foreach (var btn in verseButtonsList)
                {
                    // Unlike the other clear methods, DestroyImmediate removes the objects within
                    // this call, so in the same frame sibling indexes under verseButtonParent no
                    // longer count old verse buttons.
                    DestroyImmediate(btn);
                }

                verseButtonsList.Clear();
            }
        }

        /// <summary>
        /// Taking the field out of verseButtonParent means it no longer occupies a sibling slot
        /// among the verse buttons.
        /// </summary>
        public void ParkInputField()
        {
            bibleBrain.inputFieldTypingGo.SetActive(false);
            bibleBrain.inputFieldTypingGo.transform.SetParent(parkParentInputField.transform, false);
        }

        public void MoveInputFieldBelowActiveVerse(int verseListIndex)
        {
            bibleBrain.inputFieldTypingGo.SetActive(true);
            bibleBrain.inputFieldTypingGo.transform.SetParent(verseButtonParent.transform, false);
            // If the verse buttons are the only other children, at sibling indexes 0 to n-1, then
            // verseListIndex 4 places the field at index 5, directly below the fifth verse.
            bibleBrain.inputFieldTypingGo.transform.SetSiblingIndex(verseListIndex + 1);
            // The field is activated and parented before its pre-text is cleared and it is focused
            // through inputFieldHelper.
            bibleBrain.ClearInputFieldPreTextText();
            SetInputFieldActive();
        }

        public void SetInputFieldActive()
        {
            bibleBrain.inputFieldHelper.ClickInputField();
        }

        public void InstantiateVerseTypingButtons(string verseText, int verseNum, bool typed)
        {
            GameObject clone;
            if (BibleBrain.UsingOldUi)
            {
                clone = Instantiate(verseButtonPrefab);
            }
            else
            {
                clone = Instantiate(verseBtnPrefabNewUi);
            }

            verseButtonsList.Add(clone);
            clone.SetActive(true);
            clone.transform.SetParent(verseButtonParent.transform, false);
            // Removes the two corner marks and turns curly quotes, doubled backticks and the em
            // dash into plain quotes and a hyphen; for example, a curly-quoted word followed by an
            // em dash comes out with straight quotes and a "-".
            string v = verseText.Replace("˻", "").Replace("˼", "").Replace("‘", "\'").Replace("’", "\'")
                .Replace("“", "\"").Replace("”", "\"").Replace("``", "\"").Replace("—", "-");
            VerseButton verBtns = clone.GetComponent<VerseButton>();
            // A verse marked as typed only greys its dark text; the white text keeps the prefab's
            // colour.
            if (typed)
            {
                verBtns.darkText.color = Color.gray;
            }
            // Both text layers get the same normalized string, so they always show identical
            // content.
            verBtns.darkText.text = v;
            verBtns.whiteText.text = v;
            verBtns.verseNum = verseNum;
        }


        public void ClearQuestionsButtons()
        {
            if (questionButtonsList.Count > 0)
            {
                foreach (var btn in questionButtonsList)
                {
                    Destroy(btn);
                }

                questionButtonsList.Clear();
            }
        }

        /// <summary>
        /// The question index is stored for the button's own use, and the text goes straight to the
        /// component's qText reference rather than through GetComponentInChildren.
        /// </summary>
        public void InstantiateQuestionButtons(int qIndex, string question)
        {
            GameObject clone = Instantiate(questionButton);
            questionButtonsList.Add(clone);
            clone.SetActive(true);
            clone.transform.SetParent(questionButtonParent.transform, false);
            QuestionButton qBtnScript = clone.GetComponent<QuestionButton>();
            qBtnScript.questionNum = qIndex;
            qBtnScript.qText.text = question;
        }
    }
}

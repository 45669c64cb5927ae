using TMPro;
using Torvitro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using static Example.Build;

namespace Example
{
    /// <summary>
    /// The three scenes, built under an inactive root that is then activated, so every serialized
    /// field is set before Awake. Prefabs sit under an inactive "Prefabs" object.
    /// </summary>
    public static class Scenes
    {
        public static GameObject Load(string scene)
        {
            var root = Obj(scene, (Transform)null, false);
            Obj("EventSystem", root).AddComponent<EventSystem>();
            switch (scene)
            {
                case "main": Main(root); break;
                case "superscroll": SuperScroll(root); break;
                case "widgets": Widgets(root); break;
                default: throw new System.ArgumentException("No scene " + scene + "; the scenes are main, superscroll and widgets");
            }
            root.SetActive(true);
            return root;
        }

        static void Main(GameObject root)
        {
            var brain = Obj("Brain", root).AddComponent<BibleBrain>();
            var manager = Obj("Manager", root).AddComponent<BibleManager>();
            var instantiator = Obj("Instantiator", root).AddComponent<ButtonInstantiator>();
            var memory = Obj("Memory", root).AddComponent<VersesTypedMemory>().Set("bibleBrain", brain);
            var prefabs = Obj("Prefabs", root, false);

            // Main screen
            var screen = Obj("MainScreen", root);
            var info = Text("InfoText", screen);
            var verseInfo = Text("VerseInfoText", screen);
            var page = Text("PageText", screen);
            var copyright = Text("CopyrightText", screen);
            var lastChar = Text("LastCharText", screen);
            var wpm = Text("WpmText", screen);
            var charCount = Text("CharactersTypedText", screen, "0");
            var verseCount = Text("VersesTypedText", screen, "0");
            var clickedLang = Text("ClickedLang", screen);
            var clickedBible = Text("ClickedBible", screen);
            var clickedBook = Text("ClickedBook", screen);
            var clickedChapter = Text("ClickedChapter", screen);
            var idle = Text("IdleText", screen, "Idle: type to go on", false).gameObject;

            var search = Field("SearchField", screen);
            search.onEndEdit.AddPersistentListener(brain.GetLangForSearchField);
            Button("AllLanguages", screen, "All languages").gameObject.AddComponent<AllLanguagesButton>().Set("_bibleBrain", brain);
            Button("CommonLanguages", screen, "Common languages", instantiator.CommonLangButtonClicked);
            Button("English", screen, "English").gameObject.AddComponent<LangShortcutButton>().Set("iso", "eng").Set("autonym", "English");
            Button("Deutsch", screen, "Deutsch").gameObject.AddComponent<LangShortcutButton>().Set("iso", "deu").Set("autonym", "Deutsch");
            Button("Reset", screen, "RESET", brain.ClearNullBibleList);
            var keyboard = Button("Keyboard", screen, "Keyboard").gameObject.AddComponent<KeyboardButton>().Set("_bibleBrain", brain);
            keyboard.GetComponent<Button>().onClick.AddPersistentListener(keyboard.RecallVerses);

            var typing = Toggle("TypingToggle", screen, "Typing");
            var numbers = Toggle("VerseNumbersToggle", screen, "Verse numbers");
            var newLine = Toggle("NewLineToggle", screen, "New line");
            var inputMode = Toggle("InputFieldToggle", screen, "Input field", brain.ToggleInputFieldMode);
            var matchVerse = Toggle("MatchVerseToggle", screen, "Match entire verse", brain.ToggleStenographMode);
            var preText = Toggle("PreTextToggle", screen, "Pre-text", brain.TogglePreTextMode);
            var verseMemory = Toggle("VerseMemoryToggle", screen, "Verse memory", manager.ToggleVerseMemory);
            var pages = Obj("PageDropdown", screen).AddComponent<TMP_Dropdown>();
            pages.onValueChanged.AddPersistentListener(manager.PlayerSelectedLangPage);

            var languages = Obj("Languages", screen);
            var languagePages = Obj("LanguagePages", screen);
            var bibles = Obj("Bibles", screen);
            var booksCanvas = Obj("BooksCanvas", screen).AddComponent<BooksCanvas>();
            var books = Obj("Books", booksCanvas.gameObject);
            booksCanvas.Set("buttonInstantiator", instantiator).Set("bookScrollbar", Obj("BookScrollbar", booksCanvas.gameObject).AddComponent<Scrollbar>());
            var chaptersCanvas = Obj("ChaptersCanvas", screen).AddComponent<ChaptersCanvas>();
            var chapters = Obj("Chapters", chaptersCanvas.gameObject);
            chaptersCanvas.Set("buttonInstantiator", instantiator).Set("chapterScrollbar", Obj("ChapterScrollbar", chaptersCanvas.gameObject).AddComponent<Scrollbar>());

            var reading = Obj("ReadingView", screen);
            reading.AddComponent<ReadingVerses>().Set("_bibleBrain", brain);
            var versesText = Text("VersesText", reading);

            var typingView = Obj("TypingView", screen, false);
            var verseList = Obj("VerseList", typingView);
            var deleteMemory = Obj("DeleteMemory", typingView, false);
            Button("ClearChapter", deleteMemory, "Forget chapter", manager.ClearChapterButtonClicked);
            Button("ClearBook", deleteMemory, "Forget book", manager.ClearBookButtonClicked);
            Button("ClearBible", deleteMemory, "Forget Bible", manager.ClearBibleButtonClicked);
            Button("ClearAll", deleteMemory, "Forget all", manager.ClearAllButtonClicked);
            var parked = Obj("ParkedInput", screen);
            var verseField = Field("VerseInputField", parked, false);
            var helper = verseField.gameObject.AddComponent<InputFieldHelper>().Set("inputField", verseField);
            var typingVerses = typingView.AddComponent<TypingVerses>()
                .Set("buttonInstantiator", instantiator).Set("bibleBrain", brain)
                .Set("typingVersesScrollbar", Obj("TypingScrollbar", typingView).AddComponent<Scrollbar>())
                .Set("inputFieldTypingButton", verseField.gameObject).Set("verseMemoryToggle", verseMemory)
                .Set("deleteVerseMemoryParent", deleteMemory);

            // Popups
            var foreground = Obj("ForegroundPanel", root, false);
            foreground.AddComponent<ForegroundPanel>();
            var quitWindow = Obj("QuitWindow", root, false);
            Button("QuitButton", screen, "Quit...", () => quitWindow.SetActive(true));
            var quit = Button("QuitYes", quitWindow, "Quit").gameObject.AddComponent<Quit>();
            quit.GetComponent<Button>().onClick.AddPersistentListener(quit.QuitGame);
            var url = Button("Website", quitWindow, "Website").gameObject.AddComponent<UrlCall>();
            url.url = "https://ebible.org";
            url.GetComponent<Button>().onClick.AddPersistentListener(url.OpenWebPage);
            Button("QuitCancel", quitWindow, "Cancel", manager.ExitPopUpMenu);

            var deleteDialog = Obj("DeleteDialog", root, false);
            var deleteText = Text("DeleteDialogText", deleteDialog);
            var deleteTmp = Obj("DeleteDialogTmp", deleteDialog).AddComponent<TextMeshProUGUI>();
            Button("DeleteOk", deleteDialog, "OK", manager.ContextMenuOKBtnClicked);
            Button("DeleteCancel", deleteDialog, "Cancel", manager.ContextCancelBtnClicked);

            var inputMenuObj = Obj("InputFieldMenu", root, false);
            var inputMenu = inputMenuObj.AddComponent<InputFieldContextMenu>();
            inputMenu.message = Text("InputFieldMenuText", inputMenuObj);
            inputMenu.msgTmp = Obj("InputFieldMenuTmp", inputMenuObj).AddComponent<TextMeshProUGUI>();
            inputMenu.dontShowAgain = Toggle("DontShowAgain", inputMenuObj, "Don't show again", inputMenu.ToggleDontShow);
            Button("InputFieldMenuOk", inputMenuObj, "OK", inputMenu.PlayerClickedOk);
            Button("InputFieldMenuCancel", inputMenuObj, "Cancel", brain.ContextMenuCancelButtonClicked);

            var switchMenu = Obj("SwitchTestamentMenu", root, false);
            Text("SwitchTestamentText", switchMenu, "This Bible does not have the testament shown. Load its books?");
            Button("SwitchTestamentOk", switchMenu, "Load its books", brain.SwitchTestamentOkButtonClicked);
            Button("SwitchTestamentCancel", switchMenu, "Cancel", brain.HideSwitchTestamentContextMenu);

            // Extra content
            var extraPanel = Obj("ExtraPanel", root, false);
            var questions = Obj("Questions", extraPanel);
            var extra = Obj("Extra", root).AddComponent<ExtraContentManager>()
                .Set("extraContent", extraPanel).Set("mainScreen", screen).Set("buttonInstantiator", instantiator)
                .Set("answerText", Obj("AnswerText", extraPanel).AddComponent<TextMeshProUGUI>());
            Button("ExtraButton", root, "Extra content", extra.OpenExtraContent);

            // Prefabs
            var questionPrefab = Prefab<QuestionButton>("QuestionButton", prefabs);
            questionPrefab.GetComponent<QuestionButton>().qText = questionPrefab.GetComponentInChildren<Text>(true);

            var versePrefab = Obj("VerseButton", prefabs);
            versePrefab.AddComponent<Button>();
            var verseButton = versePrefab.AddComponent<VerseButton>();
            var darkText = Text("DarkText", versePrefab);
            darkText.gameObject.AddComponent<Button>().onClick.AddPersistentListener(
                darkText.gameObject.AddComponent<VerseInputText>().SetSiblingButtonActive);
            darkText.GetComponent<VerseInputText>().verseButton = verseButton;
            var whiteText = Text("WhiteText", versePrefab, "", false);
            whiteText.color = Color.clear;
            var whiteScript = whiteText.gameObject.AddComponent<VerseButtonWhiteText>()
                .Set("darkText", darkText).Set("whiteText", whiteText);
            whiteScript.textComponent = whiteText;
            verseButton.darkText = darkText;
            verseButton.whiteText = whiteText;
            verseButton.indicatorImage = Image("Indicator", versePrefab, false).gameObject;
            verseButton.Set("_whiteText", whiteScript).Set("whiteTextObj", whiteText.gameObject);

            instantiator.Set("bibleBrain", brain)
                .Set("languageBtnPrefabNewUi", Prefab<LanguageButtons>("LanguageButton", prefabs)).Set("languageButtonPrefabParent", languages)
                .Set("langPageButtonPrefab", Prefab<PageButton>("PageButton", prefabs))
                .Set("langSearchPageButtonPrefab", Prefab<SearchPageButton>("SearchPageButton", prefabs))
                .Set("langPageButtonPrefabParent", languagePages)
                .Set("prevButtonPrefab", Prefab<PreviousButton>("PreviousButton", prefabs))
                .Set("nextButtonPrefab", Prefab<NextButton>("NextButton", prefabs))
                .Set("bibleBtnPrefabNewUi", Prefab<BibleButtons>("BibleButton", prefabs)).Set("bibleButtonPrefabParent", bibles)
                .Set("bookBtnPrefabNewUi", Prefab<BookButtons>("BookButton", prefabs)).Set("bookButtonPrefabParent", books)
                .Set("chapterBtnPrefabNewUi", Prefab<ChapterButtons>("ChapterButton", prefabs)).Set("chapterButtonPrefabParent", chapters)
                .Set("parkParentInputField", parked)
                .Set("verseBtnPrefabNewUi", versePrefab).Set("verseButtonParent", verseList)
                .Set("questionButton", questionPrefab).Set("questionButtonParent", questions);

            brain.Set("buttonInstantiator", instantiator).Set("bibleManager", manager).Set("versesTypedMemory", memory)
                .Set("booksCanvas", booksCanvas).Set("chaptersCanvas", chaptersCanvas).Set("typingVerses", typingVerses)
                .Set("readingView", reading)
                .Set("typingToggle", typing).Set("verseNumber", numbers).Set("newLine", newLine)
                .Set("inputFieldToggle", inputMode).Set("matchVerseToggle", matchVerse).Set("preTextToggle", preText)
                .Set("versesText", versesText).Set("copyrightText", copyright).Set("currentPageText", page)
                .Set("infoText", info).Set("verseInfoText", verseInfo).Set("lastCharText", lastChar).Set("wpmText", wpm)
                .Set("charactersTypedText", charCount).Set("versesTypedText", verseCount).Set("idleText", idle)
                .Set("foregroundPanel", foreground).Set("inputFieldContextMenu", inputMenu)
                .Set("switchTestamentContextMenu", switchMenu);
            brain.inputFieldTypingGo = verseField.gameObject;
            brain.inputFieldVerseTyping = verseField;
            brain.inputFieldHelper = helper;
            brain.inputFieldSearchLang = search;

            manager.Set("bibleBrain", brain).Set("versesTypedMemory", memory).Set("quitWindow", quitWindow)
                .Set("inputFieldContextMenu", inputMenuObj).Set("delete_ContextMenu", deleteDialog)
                .Set("delete_ContextMenuText", deleteText).Set("delete_CntxMenuTmpTxt", deleteTmp)
                .Set("foregroundPanel", foreground).Set("VerseMemoryToggle", verseMemory).Set("typingVerses", typingView)
                .Set("deleteVerseMemoryParent", deleteMemory).Set("langPages", pages)
                .Set("clickedLang", clickedLang).Set("clickedBible", clickedBible)
                .Set("clickedChapter", clickedChapter).Set("clickedBook", clickedBook);
        }

        static void SuperScroll(GameObject root)
        {
            var brain = Obj("Brain", root).AddComponent<BibleBrainSuperScroll>();
            var instantiator = Obj("Instantiator", root).AddComponent<ButtonInstantSuperScroll>();
            var prefabs = Obj("Prefabs", root, false);
            var info = Text("InfoText", root);
            var page = Text("PageText", root);
            var copyright = Text("CopyrightText", root);
            var search = Field("SearchField", root);
            search.onEndEdit.AddPersistentListener(brain.GetLangForSearchField);
            var numbers = Toggle("VerseNumbersToggle", root, "Verse numbers", brain.ToggleVerseNumber);
            var newLine = Toggle("NewLineToggle", root, "New line", brain.ToggleNewLine);
            Button("AllLanguages", root, "All languages", brain.GetAllLanguages);
            Button("TextLanguages", root, "Languages with text", brain.GetOnlyLanguagesWithText);
            Button("EnglishLanguages", root, "English", brain.GetEnglishLanguages);
            Button("Reset", root, "RESET", brain.ClearNullBibleList);
            Button("TestLanguages", root, "Test languages", brain.TestBibleLanguagesData);
            Button("TestBibles", root, "Test Bibles", brain.TestBibleInfo);
            var languages = Obj("Languages", root);
            var languagePages = Obj("LanguagePages", root);
            var bibles = Obj("Bibles", root);
            var books = Obj("Books", root);
            var chapters = Obj("Chapters", root);
            var versesContent = Obj("VersesContent", root);
            var versesText = Text("VersesText", versesContent);

            var itemPrefab = Button("ItemPrefab", prefabs, "").gameObject;
            itemPrefab.AddComponent<SuperScrollView.LoopListViewItem2>();
            itemPrefab.AddComponent<SuperScrollView.SimpleItem>()
                .Set("nameText", itemPrefab.GetComponentInChildren<Text>(true))
                .Set("selectedIndicator", Image("Selected", itemPrefab, false).gameObject);
            var listView = Obj("ListView", root).AddComponent<SuperScrollView.LoopListView2>();
            listView.Set("itemPrefabs", new System.Collections.Generic.List<GameObject> { itemPrefab });

            instantiator.loopListView = listView;
            instantiator.Set("languageButtonPrefab", Prefab<LanguageButtons>("LanguageButton", prefabs)).Set("languageButtonPrefabParent", languages)
                .Set("langPageButtonPrefab", Prefab<PageButton>("PageButton", prefabs))
                .Set("langSearchPageButtonPrefab", Prefab<SearchPageButton>("SearchPageButton", prefabs))
                .Set("langPageButtonPrefabParent", languagePages)
                .Set("prevButtonPrefab", Prefab<PreviousButton>("PreviousButton", prefabs))
                .Set("nextButtonPrefab", Prefab<NextButton>("NextButton", prefabs))
                .Set("bibleButtonPrefab", Prefab<BibleButtons>("BibleButton", prefabs)).Set("bibleButtonPrefabParent", bibles)
                .Set("bookButtonPrefab", Prefab<BookButtons>("BookButton", prefabs)).Set("bookButtonPrefabParent", books)
                .Set("chapterButtonPrefab", Prefab<ChapterButtons>("ChapterButton", prefabs)).Set("chapterButtonPrefabParent", chapters);

            brain.Set("buttonInstantiatorSuperScroll", instantiator).Set("verseNumber", numbers).Set("newLine", newLine)
                .Set("versesText", versesText).Set("copyrightText", copyright).Set("currentPageText", page)
                .Set("infoText", info).Set("inputField", search).Set("versesTextContent", versesContent);
        }

        static void Widgets(GameObject root)
        {
            TextMeshProUGUI Tmp(string name, GameObject parent) => Obj(name, parent).AddComponent<TextMeshProUGUI>();
            GameObject Widget(string name) => Obj(name, root);

            var circle = Widget("CircleSlider");
            circle.AddComponent<CircleSlider>().Set("image", Image("Fill", circle)).Set("progress", Text("Progress", circle));
            var line = Widget("LineSlider");
            line.AddComponent<Image>();
            line.AddComponent<LineSlider>().Set("progress", Text("Progress", line));
            Widget("SimpleProgress").AddComponent<Image>().gameObject.AddComponent<SimpleProgress>();
            Widget("SimpleProgress1").AddComponent<Image>().gameObject.AddComponent<SimpleProgress1>().Set("speed", 0.5f);
            Widget("SliderRunTo1A").AddComponent<Slider>().gameObject.AddComponent<SliderRunTo1A>();
            var tmCircle = Widget("TMCircleSlider");
            tmCircle.AddComponent<TMCircleSlider>().Set("image", Image("Fill", tmCircle)).Set("progress", Tmp("Progress", tmCircle));
            var tmCircleP = Widget("TMCircleSliderP");
            tmCircleP.AddComponent<TMCircleSliderP>().Set("image", Image("Fill", tmCircleP)).Set("progress", Tmp("Progress", tmCircleP));
            var four = Widget("TMFourCirclePercent");
            four.AddComponent<TMFourCirclePercent>().Set("no1", 1f).Set("no2", 1f).Set("no3", 2f).Set("no4", 4f)
                .Set("a", Image("A", four)).Set("b", Image("B", four)).Set("c", Image("C", four)).Set("d", Image("D", four))
                .Set("t1", Tmp("T1", four)).Set("t2", Tmp("T2", four)).Set("t3", Tmp("T3", four)).Set("t4", Tmp("T4", four));
            var clock = Widget("TMGetTime");
            clock.AddComponent<TMGetTime>().Set("text", Tmp("Time", clock));
            var hill = Widget("TMHillPercent");
            hill.AddComponent<TMHillPercent>().Set("no1", 50f).Set("a", Obj("Hill", hill).transform).Set("t1", Tmp("Percent", hill));
            var tmLine = Widget("TMLineSlider");
            tmLine.AddComponent<Image>();
            tmLine.AddComponent<TMLineSlider>().Set("progress", Tmp("Progress", tmLine));
            var tmLineP = Widget("TMLineSliderP");
            tmLineP.AddComponent<Image>();
            tmLineP.AddComponent<TMLineSliderP>().Set("progress", Tmp("Progress", tmLineP));
            var gauge = Widget("TMOilGauge");
            gauge.AddComponent<TMOilGauge>().Set("image", Image("Fill", gauge)).Set("progress", Tmp("Progress", gauge))
                .Set("oilOilGaugePivot", Obj("Needle", gauge).transform);
            var gaugeP = Widget("TMOilGaugeP");
            gaugeP.AddComponent<TMOilGaugeP>().Set("image", Image("Fill", gaugeP)).Set("progress", Tmp("Progress", gaugeP))
                .Set("oilOilGaugePivot", Obj("Needle", gaugeP).transform);
            Widget("TMRandomNumberPro").AddComponent<TextMeshProUGUI>().gameObject.AddComponent<TMRandomNumberPro>();
            var running = Widget("TMRunningNumber");
            running.AddComponent<TMRunningNumber>().Set("progress", Tmp("Number", running));
            Widget("TMSliderValuePass").AddComponent<TextMeshProUGUI>().gameObject.AddComponent<TMSliderValuePass>();
            var wave = Widget("TMWavecircle");
            var start = Obj("Start", wave);
            var end = Obj("End", wave);
            end.transform.localPosition = new Vector3(0, 100, 0);
            wave.AddComponent<TMWavecircle>().Set("no1", 25f).Set("wave", Obj("Wave", wave).transform)
                .Set("s", start.transform).Set("e", end.transform).Set("theText", Tmp("Percent", wave));
            var spinner = Widget("JustRotate");
            spinner.AddComponent<JustRotate>();
            Obj("KeekOrit", spinner).AddComponent<KeekOrit>();
            var target = Obj("KeepSizeTarget", root);
            target.transform.localPosition = new Vector3(10, 20, 0);
            Widget("KeepSize").AddComponent<KeepSize>().Set("targetPosition", target.transform);
            var board = Widget("ImageBoard");
            board.AddComponent<ImageBoard>();
            Image("Tile1", board);
            Image("Tile2", board);
            Widget("RandomEnableAnimator").AddComponent<Animator>().gameObject.AddComponent<RandomEnableAnimator>();
            var colour = Widget("TMTextColorControl").AddComponent<TextMeshProUGUI>();
            colour.text = "Hover me";
            colour.gameObject.AddComponent<TMTextColorControl>().Set("highlightColor", Color.yellow);
            var testing = Widget("TestingScript");
            testing.AddComponent<TestingScript>().Set("burmeseTest", Text("BurmeseText", testing));
        }
    }
}

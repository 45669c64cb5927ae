/*
 * Drives the main scene through clicks on languages, Bibles, books and chapters, and checks the
 * lists it builds, the notes it shows and how a selection moves the list scrollbars. Each test
 * gets a fresh instance and so a fresh saved-data folder, which a second Load in the same test
 * reuses as a restart.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BiblesAndBooksTests : SceneTest
{
    public BiblesAndBooksTests() => Load();

    [Fact]
    public void ALanguageListsItsTextBiblesOnlyAndSaysWhenThereAreNone()
    {
        Run("click Common languages", "click Español");
        Assert.Equal(new[] { "Reina-Valera 1909 : C" }, Labels("Bibles"));
        Assert.Equal("Español", Text("ClickedLang"));

        Run("click English");
        Assert.Equal(new[] { "King James Version : C", "World English Bible : NT", "Empty English Bible : NT" }, Labels("Bibles"));

        Run("click Korean");
        // Korean has no text Bibles, so no Bible buttons are active and InfoText warns in yellow.
        Assert.Empty(Labels("Bibles"));
        Assert.StartsWith("Sorry, no bibles with text content", Text("InfoText"));
        Assert.Equal(Color.yellow, Get<Text>("InfoText").color);
    }

    [Fact]
    public void ABiblesBooksAreListedAndThoseItsSizeDoesNotCoverAreLeftOut()
    {
        Run("click English", "click King James Version : C");
        // The " : C" Bible lists all five books, with Genesis marked OT; the " : NT" Bible lists
        // only the three New Testament ones.
        Assert.Equal(new[] { "Genesis", "Psalms", "Matthew", "John", "2 John" }, Labels("Books"));
        Assert.Equal("King James Version", Text("ClickedBible"));
        Assert.Equal("OT", Get<BookButtons>("Genesis").testament);

        Run("click World English Bible : NT");
        Assert.Equal(new[] { "Matthew", "John", "2 John" }, Labels("Books"));
    }

    [Fact]
    public void AnEmptyBibleIsNotedRememberedAndHiddenUntilReset()
    {
        Run("click English", "click Empty English Bible : NT");
        Assert.Empty(Labels("Books"));
        Assert.Contains("*** NOTE *** No books found for the given Bible. Status code: 404", Text("CopyrightText"));
        Assert.StartsWith("Remembering this bible", Text("InfoText"));

        // The empty Bible drops out of the English list and stays out after Load restarts over the
        // same folder; only RESET brings all three back.
        Run("click English");
        Assert.Equal(new[] { "King James Version : C", "World English Bible : NT" }, Labels("Bibles"));
        Load();
        Run("click English");
        Assert.Equal(2, Labels("Bibles").Length);

        Run("click RESET", "click English");
        Assert.Equal(3, Labels("Bibles").Length);
    }

    [Fact]
    public void BooksComeByAbbreviationWhenTheFilesetIdGivesNone()
    {
        // NOSUCH_ET yields no books, yet the three NT books still list, and ClickedBible shows the
        // last argument.
        Run("call Brain GetBooks NOSUCH_ET ENGWEB NT WEB");
        Assert.Equal(new[] { "Matthew", "John", "2 John" }, Labels("Books"));
        Assert.Equal("WEB", Text("ClickedBible"));
    }

    [Fact]
    public void ABooksChaptersAreListedAndOtherVersesOnScreenAreMarked()
    {
        ShowChapter("King James Version : C", "Psalms", "PSA: 117");
        Assert.Equal(150, Labels("Chapters").Length);
        Assert.Equal("PSA: 1", Labels("Chapters")[0]);
        Assert.Equal("Psalms", Text("ClickedBook"));

        // Clicking another book leaves Psalms 117 on screen, so InfoText marks it with a leading
        // "* ".
        Run("click John");
        Assert.Equal(21, Labels("Chapters").Length);
        Assert.Equal("* King James Version - Psalms 117", Text("InfoText"));
        Assert.NotEmpty(Text("VersesText"));

        // JHN 3 has no verses in this Bible; going back to Psalms 117 and waiting drops both that
        // message and the star.
        Run("click JHN: 3");
        Assert.Equal("Sorry, this chapter has no verses in this Bible currently", Text("InfoText"));
        Run("click Psalms", "click PSA: 117", "wait 6");
        Assert.Equal("King James Version - Psalms 117", Text("InfoText"));
    }

    [Fact]
    public void SelectingABookOrChapterNearAnEdgeScrollsItsList()
    {
        ShowChapter("King James Version : C", "Psalms", "PSA: 1");
        Obj("BooksCanvas").transform.position = new Vector3(0, 100, 0);
        var scrollbar = Get<Scrollbar>("BookScrollbar");
        var psalms = Obj("Books").transform.GetChild(1);

        // Five books: a step of 1 / (5 - 2.5) = 0.4, down below 100 / 2.5, up above 100 + 100 / 1.5.
        psalms.localPosition = new Vector3(0, -90, 0);
        scrollbar.value = 1;
        // Psalms sits low, so the bar steps down by 0.4, from 1 to 0.6.
        Run("select Psalms");
        Assert.Equal(0.6f, scrollbar.value, 3);
        scrollbar.value = 0.3f;
        // Genesis is selected first because SetSelectedGameObject ignores the current object and
        // would send no OnSelect; 0.3 - 0.4 is clamped to 0.
        Run("select Genesis", "select Psalms");
        Assert.Equal(0f, scrollbar.value);

        psalms.localPosition = new Vector3(0, 80, 0);
        scrollbar.value = 0.5f;
        // Psalms now sits high, so 0.5 steps up to 0.9.
        Run("select Genesis", "select Psalms");
        Assert.Equal(0.9f, scrollbar.value, 3);

        Obj("Books").transform.GetChild(0).localPosition = new Vector3(0, -90, 0);
        // Genesis at the same low spot leaves the bar at 0.9.
        Run("select Genesis");
        Assert.Equal(0.9f, scrollbar.value, 3);

        // Chapters: found by number; 150 chapters give a step of 1 / 75.
        Obj("ChaptersCanvas").transform.position = new Vector3(0, 100, 0);
        var chapters = Get<Scrollbar>("ChapterScrollbar");
        // Child 9 is "PSA: 10"; placed low, it steps the bar down from 1 by 1/75.
        Obj("Chapters").transform.GetChild(9).localPosition = new Vector3(0, -90, 0);
        chapters.value = 1;
        Run("select PSA: 10");
        Assert.Equal(1 - 1 / 75f, chapters.value, 4);
        // There is no chapter 151 among 150, so the bar stays put.
        Run("call Brain ChapterAutoScroll 151");
        Assert.Equal(1 - 1 / 75f, chapters.value, 4);
    }
}

/*
 * Runs the superscroll scene, calling Brain methods directly with URLs and ids, and checks the
 * language, Bible, book, chapter and verse lists, the kept toggles, a server that does not answer,
 * the empty-fileset memory, the test dumps and a list view.
 */
using System.IO;
using System.Linq;
using Torvitro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SuperScrollTests : SceneTest
{
    public SuperScrollTests() => Load("superscroll");

    [Fact]
    public void TheLanguageCallsListLanguagesAndPages()
    {
        Run("click All languages");
        Assert.Equal(10, Labels("Languages").Length);
        // Here All languages gives four page buttons and Languages with text gives three.
        Assert.Equal(new[] { "1", "2", "3", "4" }, Labels("LanguagePages"));
        Run("click Languages with text");
        Assert.Equal(new[] { "1", "2", "3" }, Labels("LanguagePages"));
        Run("click English");
        Assert.Equal(new[] { "English" }, Labels("Languages"));
        Run("input SearchField a");
        Assert.Equal("Searching: a", Text("InfoText"));
        Assert.Equal(new[] { "1", "2", "3" }, Labels("LanguagePages"));
        // Loading page 2 by URL starts the list with Magyar; the previous call then returns to
        // page 1.
        Run("call Brain GetPageOfLanguages https://4.dbt.io/api/languages?page=2&v=4&set_type_code=text_plain&key= false");
        Assert.Equal("Magyar / Hungarian", Labels("Languages")[0]);
        Run("call Brain GetPreviousLanguages https://4.dbt.io/api/languages?page=1");
        Assert.Equal("English", Labels("Languages")[0]);
    }

    [Fact]
    public void TheBibleBookChapterAndVerseCallsShowAChapterAndTheTogglesAreKept()
    {
        Run("call Brain GetTextBibles eng English");
        Assert.Equal(3, Labels("Bibles").Length);
        Run("call Brain GetAllBibles eng", "call Brain GetBooks ENGKJVC_ET ENGKJV");
        Assert.Equal(new[] { "Genesis", "Psalms", "Matthew", "John", "2 John" }, Labels("Books"));
        // The abbreviation call lists ten books in this scene.
        Run("call Brain GetBooksAndCallForButtonsAbbr x ENGWEB");
        Assert.Equal(10, Labels("Books").Length);
        Run("call Brain MakeChapterButtons PSA 150");
        Assert.Equal("PSA: 150", Labels("Chapters").Last());

        // InfoText is built from the volume and book set just before ShowVerses; with verse
        // numbers on, the text starts with "1 ".
        Run("toggle VerseNumbersToggle on", "call Brain SetActiveBible ENGKJVC_ET", "call Brain SetActiveVolume KJV",
            "call Brain SetActiveBookName Psalms", "call Brain GetCopyrightInfo ENGKJVC_ET", "call Brain ShowVerses 117");
        Assert.Equal("KJV - Psalms 117", Text("InfoText"));
        Assert.StartsWith("1 O praise the LORD", Text("VersesText"));
        Assert.StartsWith("Copyright information: 1611 Public domain.", Text("CopyrightText"));

        Load("superscroll");
        // After a restart the verse-number and new-line toggles keep their values.
        Assert.Equal((true, false), (Get<Toggle>("VerseNumbersToggle").isOn, Get<Toggle>("NewLineToggle").isOn));
    }

    [Fact]
    public void ARequestThatReachesNoServerLeavesTheListsAsTheyWere()
    {
        Run("call Brain GetTextBibles eng English");
        // FreePort opens and then closes a listener, so nothing answers on that port, and the next
        // test's constructor restores the URL. Every call fails, yet the Bible list keeps its
        // three rows and Dispose finds no errors.
        System.Environment.SetEnvironmentVariable("DBT_API_URL", "http://127.0.0.1:" + FreePort());
        Run("call Brain GetAllLanguages", "call Brain GetTextBibles eng English", "call Brain GetAllBibles eng",
            "call Brain GetBooks ENGKJVC_ET ENGKJV", "call Brain GetCopyrightInfo ENGKJVC_ET", "call Brain ShowVerses 117");
        Assert.Equal(3, Labels("Bibles").Length);
    }

    [Fact]
    public void AnEmptyFilesetIsRememberedUntilResetAndMessagesClearAfterTheirTime()
    {
        Run("call Brain GetBooks ENGEMPN_ET ENGEMP");
        Assert.StartsWith(" *** NOTE *** No books found", Text("CopyrightText"));
        Assert.StartsWith("Remembering this bible", Text("InfoText"));
        // After ten seconds the remembering message is gone, and the empty Bible is left out of
        // English.
        Run("wait 10", "call Brain GetTextBibles eng English");
        Assert.Equal(2, Labels("Bibles").Length);
        Assert.Equal("English", Text("InfoText"));

        // RESET followed by a restart brings all three back.
        Run("click RESET");
        Load("superscroll");
        Run("call Brain GetTextBibles eng English");
        Assert.Equal(3, Labels("Bibles").Length);
    }

    [Fact]
    public void TheTestDumpsLogTheFirstLanguagePageAndTheEnglishBibles()
    {
        var log = new StringWriter();
        // The constructor set Debug.Output to TextWriter.Null; here it collects the dumps, and the
        // next test's constructor silences it again.
        UnityEngine.Debug.Output = log;
        Run("click Test languages", "click Test Bibles");
        Assert.Contains("stan1293", log.ToString());
        Assert.Contains("prod.id: ENGWEBN_ET", log.ToString());
    }

    [Fact]
    public void TheListViewShowsItemsAndAClickSelectsOne()
    {
        Assert.Equal(Enumerable.Range(0, 8).Select(i => "Item" + i), Labels("ListView"));
        Run("click Item3", "click Item5");
        // An item's second child is its selected mark; after two clicks only the last item shows
        // it.
        var selected = Obj("ListView").transform.Cast<Transform>().Where(t => t.GetChild(1).gameObject.activeSelf);
        Assert.Equal(new[] { "Item5" }, selected.Select(t => t.GetComponentInChildren<Text>().text));
    }
}

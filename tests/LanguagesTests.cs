/*
 * Checks the paged language list in the main scene: page buttons, previous and next rows inside
 * the list, the page dropdown, search, the common-language shortcuts, and the links the page
 * buttons carry.
 */
using System.Linq;
using Xunit;

public class LanguagesTests : SceneTest
{
    public LanguagesTests() => Load();

    [Fact]
    public void AllLanguagesListsPageOneAndThePageButtonsPreviousAndNextAndDropdownLoadOthers()
    {
        Run("click All languages");
        Assert.Equal("Page 1", Text("PageText"));
        Assert.Equal(new[] { "1", "2", "3" }, Labels("LanguagePages"));
        var languages = Labels("Languages");
        Assert.Equal(new[] { "English", "Deutsch / German" }, languages.Take(2));
        // The next button is the last row of page 1; on page 2 a previous button is the first row.
        Assert.Equal("1 / 3; >>> 10", languages.Last());

        Run("click 2");
        Assert.Equal("Page 2", Text("PageText"));
        Assert.Equal(new[] { "2 / 3; 10 <<<", "Magyar / Hungarian" }, Labels("Languages").Take(2));

        Run("click 2 / 3; >>> 10");
        // Next on page 2 loads page 3, whose three languages follow its previous button; that
        // button returns to page 2.
        Assert.Equal(new[] { "3 / 3; 3 <<<", "Tiếng Việt / Vietnamese", "Tagalog", "Esperanto" }, Labels("Languages"));

        Run("click 3 / 3; 3 <<<");
        Assert.Equal("Magyar / Hungarian", Labels("Languages")[1]);

        // Dropdown index 1 brings back page 1, which starts with English and has no previous row.
        Run("dropdown PageDropdown 1");
        Assert.Equal("English", Labels("Languages")[0]);
    }

    [Fact]
    public void PageLinksCarryTheTextFilterAndPreviousLinksOnlyThePage()
    {
        Run("click All languages", "click 2");
        // Page and next links repeat the text-only filter; the previous link holds only the page
        // number.
        Assert.Equal("https://4.dbt.io/api/languages?page=3&v=4&set_type_code=text_plain&key=",
            Get<PageButton>("3").link);
        Assert.Equal("https://4.dbt.io/api/languages?page=1", Get<PreviousButton>("2 / 3; 10 <<<").prevLink);
        Assert.Equal("https://4.dbt.io/api/languages?page=3&v=4&set_type_code=text_plain&key=",
            Get<NextButton>("2 / 3; >>> 10").nextLink);
    }

    [Fact]
    public void SearchListsMatchesAndSearchPageButtonsKeepTheSearch()
    {
        // The input command focuses SearchField, sets its text and ends the edit. Search page
        // buttons keep the term in searchText, and clicking one keeps the page buttons and lists
        // only matching names, ten on page 2.
        Run("input SearchField a");
        Assert.Equal("Searching: a", Text("InfoText"));
        Assert.Equal(new[] { "1", "2", "3" }, Labels("LanguagePages"));
        var link = Get<SearchPageButton>("2");
        Assert.Equal(("a", "https://4.dbt.io/api/languages/search/a?page=2&v=4&key="), (link.searchText, link.link));

        Run("click 2");
        Assert.Equal("Page 2", Text("PageText"));
        Assert.Equal(10, Labels("Languages").Length);
        Assert.All(Labels("Languages"), label => Assert.Contains("a", label.ToLowerInvariant()));
        Assert.Equal(new[] { "1", "2", "3" }, Labels("LanguagePages"));
    }

    [Fact]
    public void ASearchWithOnePageOfResultsClearsThePageButtons()
    {
        Run("click All languages", "input SearchField deutsch");
        // A single page of results leaves no page buttons at all.
        Assert.Equal(new[] { "Deutsch / German" }, Labels("Languages"));
        Assert.Empty(Labels("LanguagePages"));
    }

    [Fact]
    public void CommonLanguagesAndShortcutButtonsListBibles()
    {
        Run("click Common languages");
        var languages = Labels("Languages");
        // Shortcut buttons carry an ISO code, and a language shortcut lists that language's Bibles
        // straight away.
        Assert.Equal(16, languages.Length);
        Assert.Equal("العربية / العربية  Arabic", languages[7]);
        Assert.Equal("hin", Get<Torvitro.LanguageButtons>("हिन्दी").iso);

        Run("click Deutsch");
        Assert.Equal(new[] { "Lutherbibel 1912 : C" }, Labels("Bibles"));
        Assert.Equal("Deutsch", Text("ClickedLang"));
    }
}

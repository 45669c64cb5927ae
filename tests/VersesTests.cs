using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class VersesTests : SceneTest
{
    const string Verse1 = "O praise the LORD, all ye nations: praise him, all ye people.";
    const string Verse2 = "For his merciful kindness is great toward us: and the truth of the LORD endureth for ever. Praise ye the LORD.";

    public VersesTests() => Load();

    [Fact]
    public void AChapterIsShownToReadWithInfoCopyrightAndLabelsAndTypingThereWarns()
    {
        ShowChapter("King James Version : C", "Psalms", "PSA: 117");
        // In plain reading form each verse ends with one space, even the last one.
        Assert.Equal(Verse1 + " " + Verse2 + " ", Text("VersesText"));
        Assert.Equal("King James Version - Psalms 117", Text("InfoText"));
        Assert.Equal("Copyright information: 1611 Public domain. Organization(s): public-domain:  ", Text("CopyrightText"));
        Assert.Equal(("King James Version", "Psalms", "Psalms: 117"), (Text("ClickedBible"), Text("ClickedBook"), Text("ClickedChapter")));

        // Typing in reading mode shows a warning, and after six seconds the chapter info returns.
        Run("type x");
        Assert.Equal("You are in reading mode; if you want to type the verses, toggle on typing mode!", Text("InfoText"));
        Run("wait 6");
        Assert.Equal("King James Version - Psalms 117", Text("InfoText"));
    }

    [Theory]
    [InlineData("on", "on", " 1 " + Verse1 + "\n 2 " + Verse2 + "\n")]
    [InlineData("on", "off", "1 " + Verse1 + " 2 " + Verse2 + " ")]
    [InlineData("off", "on", Verse1 + "\n" + Verse2 + "\n")]
    public void TheVerseNumberAndNewLineTogglesGiveTheFourReadingForms(string numbers, string lines, string expected)
    {
        // The toggles are set before the chapter is shown, because the text is built when the
        // chapter loads.
        Run($"toggle VerseNumbersToggle {numbers}", $"toggle NewLineToggle {lines}");
        ShowChapter("King James Version : C", "Psalms", "PSA: 117");
        Assert.Equal(expected, Text("VersesText"));
    }

    [Fact]
    public void SwitchingBibleWithVersesShownShowsTheSameChapterOrAsksOrSays()
    {
        ShowChapter("King James Version : C", "2 John", "2JN: 1");
        Run("click King James Version : C");
        Assert.Equal("This Bible is already shown", Text("InfoText"));

        // The New Testament Bible also has 2 John, so the same chapter is shown from it once the
        // wait is over.
        Run("click World English Bible : NT", "wait 4");
        Assert.Equal(new[] { "Matthew", "John", "2 John" }, Labels("Books"));
        Assert.StartsWith("The elder, to the chosen lady", Text("VersesText"));
        Assert.Equal("World English Bible - 2 John 1", Text("InfoText"));
        Assert.Equal("World English Bible", Text("ClickedBible"));

        // This Bible lacks the chapter. Its books replace the list, but the text of the chapter
        // already shown stays.
        Run("click Common languages", "click Deutsch (German)", "click Lutherbibel 1912 : C");
        Assert.Equal("This Bible does not have 2 John 1", Text("InfoText"));
        Assert.Equal(new[] { "Psalms", "John" }, Labels("Books"));
        Assert.StartsWith("The elder, to the chosen lady", Text("VersesText"));
    }

    [Fact]
    public void ABibleWithoutTheShownTestamentAsksBeforeLoadingItsBooks()
    {
        ShowChapter("King James Version : C", "Psalms", "PSA: 117");
        Run("click World English Bible : NT");
        Assert.NotNull(Obj("SwitchTestamentMenu"));
        Assert.NotNull(Obj("ForegroundPanel"));
        // Cancel keeps the current Bible's five books.
        Run("click Cancel");
        Assert.Null(Obj("SwitchTestamentMenu"));
        Assert.Null(Obj("ForegroundPanel"));
        Assert.Equal(5, Labels("Books").Length);

        Run("click World English Bible : NT", "click Load its books");
        Assert.Null(Obj("SwitchTestamentMenu"));
        Assert.Equal(new[] { "Matthew", "John", "2 John" }, Labels("Books"));
        // Loading the other testament's books leaves no chapter shown.
        Assert.Equal("", Text("VersesText"));
        Assert.Equal("World English Bible", Text("ClickedBible"));
    }

    [Fact]
    public void TheKeyboardButtonTurnsTheShownChapterBetweenTextAndVerseButtons()
    {
        // Without a chapter the button only shows a message.
        Run("click Keyboard");
        Assert.Equal("Choose a chapter first", Text("InfoText"));

        ShowChapter("King James Version : C", "Psalms", "PSA: 117");
        Run("click Keyboard");
        Assert.True(Get<Toggle>("TypingToggle").isOn);
        Assert.Null(Obj("ReadingView"));
        // In typing view each verse becomes its own labelled button, without numbers.
        Assert.Equal(new[] { Verse1, Verse2 }, Labels("VerseList"));

        Run("click Keyboard");
        Assert.False(Get<Toggle>("TypingToggle").isOn);
        Assert.Null(Obj("TypingView"));
        Assert.Equal(Verse1 + " " + Verse2 + " ", Text("VersesText"));
    }
}

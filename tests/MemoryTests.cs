/*
 * Covers verse memory: the toggle's confirm dialog, greying of typed verses among the verse
 * buttons, persistence across a restart, and the four forget buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MemoryTests : SceneTest
{
    const string Verse1 = "O praise the LORD, all ye nations: praise him, all ye people.";

    public MemoryTests() => Load();

    /// <summary>
    /// A verse counts as remembered when its button's darkText is gray; verse n is child n - 1 of
    /// VerseList.
    /// </summary>
    bool Grey(int verse) => Obj("VerseList").transform.GetChild(verse - 1).GetComponent<VerseButton>().darkText.color == Color.gray;

    void RememberAndTypeVerse1()
    {
        Run("toggle VerseMemoryToggle on", "click OK");
        ShowChapter("King James Version : C", "Psalms", "PSA: 117", typing: true);
        // Clicking PSA: 117 again rebuilds the buttons so they show what was remembered.
        Run("type " + Verse1, "click PSA: 117");
    }

    [Fact]
    public void TypedVersesAreRememberedAcrossARestartAndTheToggleAsksFirst()
    {
        Run("toggle VerseMemoryToggle on");
        Assert.Contains("will remember each verse you type", Get<TMPro.TMP_Text>("DeleteDialogTmp").text);
        // Cancel turns the toggle back off; Obj sees only active objects, so Null means the dialog
        // is gone or inactive.
        Run("click Cancel");
        Assert.False(Get<Toggle>("VerseMemoryToggle").isOn);
        Assert.Null(Obj("DeleteDialog"));

        RememberAndTypeVerse1();
        Assert.NotNull(Obj("DeleteMemory"));
        Run("quit");

        Load();
        Assert.True(Get<Toggle>("VerseMemoryToggle").isOn);
        Assert.Null(Obj("DeleteDialog"));
        // 61 is the length of Verse1, and verse 2 is shown as the next to type.
        Assert.Equal("61", Text("CharactersTypedText"));
        ShowChapter("King James Version : C", "Psalms", "PSA: 117", typing: true);
        Assert.True(Grey(1));
        Assert.False(Grey(2));
        Assert.Equal("Psalms 117 : 2", Text("VerseInfoText"));
    }

    [Theory]
    [InlineData("Forget chapter", "Chapter cleared for current Bible; verses will now appear untyped")]
    [InlineData("Forget book", "Book cleared for current Bible; verses will now appear untyped")]
    [InlineData("Forget Bible", "Current Bible cleared; verses will now appear untyped")]
    [InlineData("Forget all", "All Bibles cleared; verses will now appear untyped")]
    public void EachForgetAsksThenShowsTheVersesUntyped(string button, string message)
    {
        RememberAndTypeVerse1();
        Run("click " + button);
        // Each forget asks first; Cancel changes nothing, while OK clears the memory but leaves
        // VersesTypedText at 1.
        Assert.Contains("Does not decrease verses-typed count", Get<TMPro.TMP_Text>("DeleteDialogTmp").text);
        Run("click Cancel");
        Assert.True(Grey(1));

        Run("click " + button, "click OK");
        Assert.Equal(message, Text("InfoText"));
        Assert.False(Grey(1));
        Assert.Equal("1", Text("VersesTypedText"));
    }

    [Fact]
    public void ForgettingWhatWasNeverTypedSaysSoAndTurningMemoryOffStopsRemembering()
    {
        Run("toggle VerseMemoryToggle on", "click OK");
        ShowChapter("King James Version : C", "Psalms", "PSA: 117", typing: true);
        Run("click Forget chapter", "click OK");
        Assert.Equal("Nothing to delete for this Bible", Text("InfoText"));

        // With memory off, typing creates no DeleteMemory object and the verse stays ungreyed
        // after a reload.
        Run("toggle VerseMemoryToggle off", "click OK", "type " + Verse1);
        Assert.Null(Obj("DeleteMemory"));
        Run("click PSA: 117");
        Assert.False(Grey(1));
    }
}

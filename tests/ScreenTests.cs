/*
 * Checks Escape on popups, the quit window's website and quit buttons, reverting the
 * clicked-language label, and the swap between the main screen and the extra panel.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ScreenTests : SceneTest
{
    public ScreenTests() => Load();

    [Fact]
    public void EscapeClosesPopupsAndTheQuitWindowOpensTheWebsiteAndQuits()
    {
        Run("click Quit...", "toggle VerseMemoryToggle on");
        Assert.NotNull(Obj("QuitWindow"));
        Assert.NotNull(Obj("DeleteDialog"));
        // One Escape closes both windows and cancels the pending memory toggle.
        Run("key Escape");
        Assert.Null(Obj("QuitWindow"));
        Assert.Null(Obj("DeleteDialog"));
        Assert.False(Get<UnityEngine.UI.Toggle>("VerseMemoryToggle").isOn);

        var console = Console.Out;
        var printed = new StringWriter();
        // OpenURL is printed to Console, so output is captured here and restored in finally even
        // if Run throws.
        Console.SetOut(printed);
        try
        {
            Run("click Quit...", "click Website");
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("OpenURL: https://ebible.org", printed.ToString());

        Run("click Quit");
        Assert.True(Engine.HasQuit);
    }

    [Fact]
    public void TheClickedLabelsRevertOneStep()
    {
        Run("click English", "click Deutsch");
        Assert.Equal("Deutsch", Text("ClickedLang"));
        // The revert brings back the label from one click earlier.
        Run("call Manager RevertClickedLangText");
        Assert.Equal("English", Text("ClickedLang"));
    }

    [Fact]
    public void TheExtraPanelTakesTheMainScreensPlaceAndAQuestionShowsItsAnswer()
    {
        Run("click Extra content");
        // Obj finds active objects only, so the main screen is inactive here; a second click swaps
        // back.
        Assert.Null(Obj("MainScreen"));
        Assert.Equal(82, Labels("Questions").Length);
        Run("click Question 3. What do the Scriptures principally teach?");
        Assert.StartsWith("ANSWER 3. The Scriptures principally teach", Get<TMPro.TMP_Text>("AnswerText").text);

        Run("click Extra content");
        Assert.NotNull(Obj("MainScreen"));
        Assert.Null(Obj("ExtraPanel"));
    }
}

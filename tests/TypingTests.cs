/*
 * Tests for typing mode: verses are typed into the scene with scripted commands, and the checks
 * cover revealed letters, the counters and info texts, the input-field modes and their confirm
 * menu, and temporary messages. Each test loads the scene in the constructor and opens Psalms 117
 * before it types. Revealed counts the visible Text components of a verse row, and helpers like
 * InputFieldModeOn chain the toggles and menu clicks that later steps depend on.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TypingTests : SceneTest
{
    const string Verse1 = "O praise the LORD, all ye nations: praise him, all ye people.";

    public TypingTests() => Load();

    /// <summary>
    /// Finds the verse row by its 1-based number, takes its child whose name ends in "_sliced", and
    /// counts the Text components whose alpha is above zero. The expected values match the
    /// non-space characters typed so far: "O praise" has 8 characters and 7 of them are not spaces.
    /// </summary>
    int Revealed(int verse) => Obj("VerseList").transform.GetChild(verse - 1).Cast<Transform>()
        .First(t => t.name.EndsWith("_sliced")).GetComponentsInChildren<Text>().Count(t => t.color.a > 0);

    [Fact]
    public void TypingAVerseRevealsItCountsItAndMovesToTheNext()
    {
        ShowChapter("King James Version : C", "Psalms", "PSA: 117", typing: true);
        // Psalms 117 has two verses, so the typing view lists two rows.
        Assert.Equal(2, Labels("VerseList").Length);
        Assert.Equal("Psalms 117 : 1", Text("VerseInfoText"));

        Run("type O praise");
        // The 8 covers the space as well, so CharactersTypedText counts every character while
        // Revealed counts only the visible letters.
        Assert.Equal((7, "e", "8"), (Revealed(1), Text("LastCharText"), Text("CharactersTypedText")));
        Assert.Null(Obj("IdleText"));
        // IdleText is absent while typing goes on and appears once a second passes without input.
        Run("wait 1");
        Assert.NotNull(Obj("IdleText"));

        // The leading space carries on from "O praise". Finishing the verse moves the verse info
        // to verse 2, and the 50 revealed letters are all of the non-space characters in Verse1.
        Run("type  the LORD, all ye nations: praise him, all ye people.");
        Assert.Equal(("1", "Perfect!", "Psalms 117 : 2"), (Text("VersesTypedText"), Text("InfoText"), Text("VerseInfoText")));
        Assert.Equal(Color.cyan, Get<Text>("InfoText").color);
        Assert.Equal("80", Text("WpmText"));
        Assert.Equal(50, Revealed(1));

        // Clicking a verse selects it, Tab moves to the next verse, and clicking DarkText brings
        // the selection back to verse 1.
        Run("click " + Verse1);
        Assert.Equal("Psalms 117 : 1", Text("VerseInfoText"));
        Run("key Tab");
        Assert.Equal("Psalms 117 : 2", Text("VerseInfoText"));
        Run("click DarkText");
        Assert.Equal("Psalms 117 : 1", Text("VerseInfoText"));
    }

    [Fact]
    public void EachCharacterTypedInOneFrameIsJudgedInTurnAndAMistakeCostsThePerfect()
    {
        ShowChapter("King James Version : C", "Psalms", "PSA: 117", typing: true);
        // Both keys are pressed before a single frame runs, and both letters are still revealed.
        // Each character is therefore judged in turn and not just the last one.
        Input.Press("O p");
        S.Frames(1);
        Assert.Equal(2, Revealed(1));
        // The "x" stands where "p" is expected. The verse is still counted once the rest is typed,
        // but the mistake rules out "Perfect!".
        Run("type xraise the LORD, all ye nations: praise him, all ye people.");
        Assert.Equal("1", Text("VersesTypedText"));
        Assert.NotEqual("Perfect!", Text("InfoText"));
    }

    /// <summary>
    /// Shared setup. Turning the input-field toggle on opens a menu over a foreground panel, and
    /// the mode only takes effect once OK closes both.
    /// </summary>
    void InputFieldModeOn()
    {
        ShowChapter("King James Version : C", "Psalms", "PSA: 117", typing: true);
        Run("toggle InputFieldToggle on");
        Assert.NotNull(Obj("InputFieldMenu"));
        Assert.NotNull(Obj("ForegroundPanel"));
        Assert.Equal("Each verse will be typed in an input field that appears below it.", Get<TMPro.TMP_Text>("InputFieldMenuTmp").text);
        Run("click OK");
        Assert.Null(Obj("ForegroundPanel"));
    }

    [Fact]
    public void TheInputFieldModeMovesTheFieldBelowTheVerseAndTypingThereReveals()
    {
        InputFieldModeOn();
        var field = Get<InputField>("VerseInputField");
        // The field is moved into the verse list at sibling index 1, which puts it right below the
        // first verse row.
        Assert.Equal(("VerseList", 1), (field.transform.parent.name, field.transform.GetSiblingIndex()));
        Assert.True(field.isFocused);
        Run("type O pr");
        Assert.Equal(3, Revealed(1));

        // Moving focus to the search field and then typing brings up the out-of-focus warning and
        // reveals nothing.
        Run("input SearchField x", "type a");
        Assert.StartsWith("You are typing but the input field is not in focus", Text("InfoText"));

        Run("toggle InputFieldToggle off", "click OK");
        // Turning the mode off moves the field back under ParkedInput, so a name lookup no longer
        // finds it.
        Assert.Equal("ParkedInput", field.transform.parent.name);
        Assert.Null(Obj("VerseInputField"));
    }

    [Fact]
    public void TheInputFieldHelperFocusesAndEmptiesItsField()
    {
        InputFieldModeOn();
        // The "O p" typed into the field is cleared by ClickInputField, and focus returns to the
        // field even though the search field held it.
        Run("type O p", "input SearchField x", "call VerseInputField ClickInputField");
        var field = Get<InputField>("VerseInputField");
        Assert.Equal(("", true), (field.text, field.isFocused));
    }

    [Fact]
    public void MatchEntireVerseCountsAVerseOnlyWhenItIsWhole()
    {
        InputFieldModeOn();
        // With whole-verse matching on, a partial verse counts no characters.
        Run("toggle MatchVerseToggle on", "click OK", "type O praise the LORD");
        Assert.Equal("0", Text("CharactersTypedText"));
        Run("type , all ye nations: praise him, all ye people.");
        // The 61 is the full length of Verse1 with its spaces, credited all at once when the verse
        // matches.
        Assert.Equal(("61", "1", "Perfect!"), (Text("CharactersTypedText"), Text("VersesTypedText"), Text("InfoText")));

        // With pre-text mode also on, typing verse 2 in full counts it, so the two modes work
        // together.
        Run("toggle PreTextToggle on", "click OK", "type For his merciful kindness is great toward us: and the truth of the LORD endureth for ever. Praise ye the LORD.");
        Assert.Equal("2", Text("VersesTypedText"));
    }

    [Fact]
    public void PreTextModeReadsTheFieldEachFrameAndEmptiesItAfterAMatch()
    {
        InputFieldModeOn();
        Run("toggle PreTextToggle on", "click OK", "type O pr");
        // Three letters are revealed while the field reads empty, because pre-text mode reads the
        // field every frame and clears it after each match.
        Assert.Equal((3, ""), (Revealed(1), Get<InputField>("VerseInputField").text));
    }

    [Fact]
    public void TheModeMenuCancelsPutsTheToggleBackAndDontShowAgainAppliesAtOnce()
    {
        ShowChapter("King James Version : C", "Psalms", "PSA: 117", typing: true);
        // Cancel turns the toggle back off and leaves the static checkInputPreText flag false.
        Run("toggle PreTextToggle on", "click Cancel");
        Assert.Equal((false, false), (Get<Toggle>("PreTextToggle").isOn, BibleBrain.checkInputPreText));
        Assert.Null(Obj("InputFieldMenu"));

        // Escape acts like Cancel: it turns the toggle back off and closes both the menu and its
        // foreground panel.
        Run("toggle PreTextToggle on", "key Escape");
        Assert.False(Get<Toggle>("PreTextToggle").isOn);
        Assert.Null(Obj("InputFieldMenu"));
        Assert.Null(Obj("ForegroundPanel"));

        // Once "don't show again" is chosen, the next toggle change applies at once with no menu.
        Run("toggle MatchVerseToggle on", "toggle DontShowAgain on", "click OK");
        Assert.True(BibleBrain.stenographInput);
        Run("toggle MatchVerseToggle off");
        Assert.Null(Obj("InputFieldMenu"));
        Assert.False(BibleBrain.stenographInput);

        // The menu comes back for a different toggle, and its "don't show again" box starts
        // unchecked again.
        Run("toggle PreTextToggle on");
        Assert.False(Get<Toggle>("DontShowAgain").isOn);
        Assert.NotNull(Obj("InputFieldMenu"));
    }

    [Fact]
    public void ANewerTemporaryMessageReplacesTheRunningOneAndTheTextBeforeReturns()
    {
        ShowChapter("King James Version : C", "Psalms", "PSA: 117");
        var brain = Get<BibleBrain>("Brain");
        // The second message starts while the first is still running. It replaces the first rather
        // than queueing behind it, and once it ends the chapter info returns in white, not
        // "first".
        brain.InformationMessageTemporary("first", 2, Color.yellow);
        S.Frames(50);
        brain.InformationMessageTemporary("second", 2, Color.cyan);
        S.Frames(60);
        Assert.Equal(("second", Color.cyan), (Text("InfoText"), Get<Text>("InfoText").color));
        S.Frames(50);
        Assert.Equal(("King James Version - Psalms 117", Color.white), (Text("InfoText"), Get<Text>("InfoText").color));
    }
}

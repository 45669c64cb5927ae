/*
 * Tests for the widgets scene: each widget script sets an image fill, a text, a transform or a
 * component flag, and the tests read the values back after a wait, a call, a hover or a leave. A
 * Burmese string is also converted between Unicode and the form ZgConverter produces, one way and
 * then back again.
 */
using System.Linq;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WidgetsTests : SceneTest
{
    public WidgetsTests() => Load("widgets");

    /// <summary>
    /// Finds a direct child by exact name and returns its TMP text, which fails if no child has
    /// that name.
    /// </summary>
    string Tmp(string widget, string child) => Obj(widget).transform.Cast<Transform>()
        .First(t => t.name == child).GetComponent<TMP_Text>().text;

    [Fact]
    public void EachWidgetDrivesItsImagesTextsAndTransforms()
    {
        // The animator starts disabled, and the last assert shows it is enabled after the later
        // waits.
        Assert.False(Obj("RandomEnableAnimator").GetComponent<Animator>().enabled);
        Run("wait 1");
        var fill = Obj("CircleSlider").transform.GetChild(0).GetComponent<Image>().fillAmount;
        Assert.Equal(0.51f, fill, 2);
        // The label truncates with an int cast, so a fill of 0.519 would read "51%".
        Assert.Equal((int)(fill * 100) + "%", Obj("CircleSlider").transform.GetChild(1).GetComponent<Text>().text);
        Assert.Equal(0.51f, Obj("SliderRunTo1A").GetComponent<Slider>().value, 2);
        Assert.Equal(new[] { "12%", "12%", "25%", "50%" }, new[] { "T1", "T2", "T3", "T4" }.Select(t => Tmp("TMFourCirclePercent", t)));
        Assert.Equal(-180f, Obj("D").transform.localEulerAngles.z, 3);
        Assert.Equal((0.5f, "50"), (Obj("Hill").transform.localScale.y, Tmp("TMHillPercent", "Percent")));
        Assert.Equal(25f, Obj("Wave").transform.position.y, 3);
        Assert.Equal(10.2f, Obj("JustRotate").transform.eulerAngles.z, 2);
        Assert.Equal(0f, Obj("KeekOrit").transform.eulerAngles.z, 3);
        Assert.Equal(20f, Obj("KeepSize").transform.position.y);
        Assert.Equal(0.1f, Obj("Tile1").GetComponent<Image>().alphaHitTestMinimumThreshold);
        Assert.Matches(new Regex(@"^\d\d:\d\d:\d\d$"), Tmp("TMGetTime", "Time"));
        var gauge = Obj("TMOilGauge").transform;
        // The needle angle follows 90 - 180 × fill, so a fill of 0.5 gives 0 degrees and a full
        // fill gives -90.
        Assert.Equal(90 - 180 * gauge.GetChild(0).GetComponent<Image>().fillAmount, gauge.GetChild(2).localEulerAngles.z, 3);

        // UpdateProgress rounds, so 0.456 gives "46%". The CircleSlider label truncates instead.
        Run("call TMSliderValuePass UpdateProgress 0.456", "hover TMTextColorControl");
        Assert.Equal("46%", Obj("TMSliderValuePass").GetComponent<TMP_Text>().text);
        Assert.Equal(Color.yellow, Obj("TMTextColorControl").GetComponent<TMP_Text>().color);
        // After leaving, the colour goes back to white within the three-second wait.
        Run("leave TMTextColorControl", "wait 3");
        Assert.Equal(Color.white, Obj("TMTextColorControl").GetComponent<TMP_Text>().color);
        Assert.True(Obj("RandomEnableAnimator").GetComponent<Animator>().enabled);
    }

    [Fact]
    public void TestingScriptShowsTheZawgyiFormOfItsBurmeseText()
    {
        const string unicode = "ရှင်ယောဟန်ခရစ်ဝင်";
        var shown = Text("BurmeseText");
        // The shown text equals the converted form and differs from the source, and converting it
        // back gives the source exactly.
        Assert.Equal(ZgConverter.Uni2ZG(unicode), shown);
        Assert.NotEqual(unicode, shown);
        Assert.Equal(unicode, ZgConverter.ZG2Uni(shown));
    }

    [Theory]
    [InlineData("ကေ", "ေက")]
    [InlineData("ကြ", "ၾက")]
    public void ZawgyiPutsTheVowelAndMedialBeforeTheConsonant(string unicode, string zawgyi)
    {
        // Each case is checked in both directions, so the two conversions undo each other for
        // these inputs.
        Assert.Equal(zawgyi, ZgConverter.Uni2ZG(unicode));
        Assert.Equal(unicode, ZgConverter.ZG2Uni(zawgyi));
    }
}

using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WidgetsTests
{
    [Fact]
    public void TestingScriptShowsTheZawgyiFormOfItsBurmeseText()
    {
        Engine.Reset();
        var go = new GameObject("Testing");
        go.SetActive(false);
        var text = go.AddComponent<Text>();
        var script = go.AddComponent<TestingScript>();
        typeof(TestingScript).GetField("burmeseTest", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(script, text);
        go.SetActive(true);
        Engine.Frame();
        const string unicode = "ရှင်ယောဟန်ခရစ်ဝင်";
        Assert.NotEqual(unicode, text.text);
        Assert.Equal(unicode, ZgConverter.ZG2Uni(text.text));
    }
}

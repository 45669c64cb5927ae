// Stand-in for the outside text slicing helper (not its code): one child object with a Text per
// non-blank character, so each character can be revealed on its own.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public abstract class TextComponentHandler
{
    public abstract List<Transform> CreateSlices(Transform parent);
    public abstract void TurnOffTextAlpha();
    public abstract void RevertTextAlpha();
}

public class SimpleTextComponentHandler : TextComponentHandler
{
    readonly Text source;
    float sourceAlpha = 1f;

    public SimpleTextComponentHandler(Text text) => source = text;

    /// <summary>A slice per character that is not a space, in the text's colour, in order.</summary>
    public override List<Transform> CreateSlices(Transform parent)
    {
        var slices = new List<Transform>();
        foreach (char c in source.text)
        {
            if (c == ' ') continue;
            var slice = new GameObject(c.ToString());
            slice.transform.SetParent(parent, false);
            Text text = slice.AddComponent<Text>();
            text.text = c.ToString();
            text.color = source.color;
            slices.Add(slice.transform);
        }
        return slices;
    }

    /// <summary>Hides the source text while its slices show.</summary>
    public override void TurnOffTextAlpha()
    {
        Color c = source.color;
        sourceAlpha = c.a;
        c.a = 0;
        source.color = c;
    }

    public override void RevertTextAlpha()
    {
        Color c = source.color;
        c.a = sourceAlpha;
        source.color = c;
    }
}

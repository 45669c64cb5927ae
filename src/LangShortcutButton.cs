/*
 * A shortcut button for one language.
 */
using UnityEngine;
using UnityEngine.UI;

public class LangShortcutButton : MonoBehaviour
{
    [SerializeField] string iso;
    [SerializeField] string autonym;
    [SerializeField] string link;

    BibleBrain _bibleBrain;

    void Start()
    {
        _bibleBrain = FindObjectOfType<BibleBrain>();
        // The click handler is added in code, so the button needs no onClick entry in the
        // inspector.
        GetComponent<Button>().onClick.AddListener(GetBibles);
    }

    void GetBibles()
    {
        _bibleBrain.ClearBookButtons();
        _bibleBrain.ClearChapterButtons();
        _bibleBrain.ClearVersesText();
        _bibleBrain.ClearCopyrightText();
        
        _bibleBrain.GetTextBibles(iso, autonym);
    }
}

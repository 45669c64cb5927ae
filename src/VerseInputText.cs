using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lets a text element select its verse through the sibling button.
/// </summary>
public class VerseInputText : MonoBehaviour
{
    public VerseButton verseButton;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Uses the same path as clicking verseButton, so activation and indicator stay in sync.
    /// </summary>
    public void SetSiblingButtonActive()
    {
        verseButton.InvokeVerseClickedEvent();
    }
}

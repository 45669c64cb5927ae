/*
 * A popup that shows a message with a "don't show again" toggle. When Ok is pressed it passes the
 * toggle's choice to listeners through a static event and then hides itself.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class InputFieldContextMenu : MonoBehaviour
{
    public Text message;
    public TextMeshProUGUI msgTmp;

    public Toggle dontShowAgain;
    bool dontShow;

    /// <summary>
    /// Static, so listeners can subscribe without a reference to the popup instance.
    /// </summary>
    public static event Action<bool> okButtonClicked;
    
    private void OnDisable()
    {
        // Clears the toggle each time the popup closes, so it opens unticked the next time.
        dontShowAgain.isOn = false;
    }

    public void PlayerClickedOk()
    {
        okButtonClicked?.Invoke(dontShow);
        this.gameObject.SetActive(false);
    }

    public void ToggleDontShow()
    {
        if (dontShowAgain.isOn)
        {
            dontShow = true;
        }
        else
        {
            dontShow = false;
        }
    }
}

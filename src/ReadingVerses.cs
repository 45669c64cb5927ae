/*
 * Checks for keyboard input each frame while in reading mode and shows a warning that typing needs
 * typing mode.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReadingVerses : MonoBehaviour
{
    [SerializeField] BibleBrain _bibleBrain;

    // Update is called once per frame
    void Update()
    {
        DetectTyping();
    }

    /// <summary>
    /// The message appears for any key press other than the mouse buttons, Tab, Return, keypad
    /// Enter and the arrow keys, which are still used for navigation. It is also skipped while the
    /// language search field has focus, so searching does not trigger the warning.
    /// </summary>
    void DetectTyping()
    {
        if (Input.anyKeyDown
            && !Input.GetMouseButtonDown(0)
            && !Input.GetMouseButtonDown(1)
            && !Input.GetMouseButtonDown(2)
            && !Input.GetKeyDown(KeyCode.Tab)
            && !Input.GetKeyDown(KeyCode.KeypadEnter)
            && !Input.GetKeyDown(KeyCode.Return)
            && !Input.GetKeyDown(KeyCode.DownArrow)
            && !Input.GetKeyDown(KeyCode.LeftArrow)
            && !Input.GetKeyDown(KeyCode.RightArrow)
            && !Input.GetKeyDown(KeyCode.UpArrow)
            && !_bibleBrain.inputFieldSearchLang.isFocused)
        {
            _bibleBrain.InformationMessageTemporary("You are in reading mode; if you want to type the verses, toggle on typing mode!", 6, Color.yellow);
        }
    }
}

/*
 * Moves typing through the verse buttons. Tab selects the next one and scrolls the list upward
 * when it falls low on screen. It also shows the delete-verse-memory controls while the verse
 * memory toggle is on.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class TypingVerses : MonoBehaviour
{
    [SerializeField] Torvitro.ButtonInstantiator buttonInstantiator;
    [SerializeField] BibleBrain bibleBrain;
    [SerializeField] Scrollbar typingVersesScrollbar;
    [SerializeField] GameObject inputFieldTypingButton;
    [SerializeField] Toggle verseMemoryToggle;
    [SerializeField] GameObject deleteVerseMemoryParent;

    /// <summary>
    /// Checked only on enable, so changing the toggle later has no effect here until the object is
    /// enabled again.
    /// </summary>
    void OnEnable()
    {
        if (verseMemoryToggle.isOn)
        {
            deleteVerseMemoryParent.SetActive(true);
        }
    }
    void Start()
    {
        
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Tab))
        {
            AdvanceSelectedButton();
        }
    }

    void OnDisable()
    {
        if (deleteVerseMemoryParent.activeSelf)
        {
            deleteVerseMemoryParent.SetActive(false);
        }
    }

    /// <summary>
    /// Selects the button at position activeVerse and raises its verse-clicked event. It does
    /// nothing once that index reaches the list count.
    /// </summary>
    public void AdvanceSelectedButton()
    {
        int index = bibleBrain.activeVerse;
        int count = buttonInstantiator.verseButtonsList.Count;

        if (index < count)
        {
            if (index != count)
            {
                GameObject nextVerse = buttonInstantiator.verseButtonsList[index];
                EventSystem.current.SetSelectedGameObject(nextVerse);
                nextVerse.GetComponent<VerseButton>().InvokeVerseClickedEvent();
                // The list scrolls only when the new verse button or the typing input button sits
                // below half of this object's y position.
                if (nextVerse.transform.position.y < transform.position.y / 2f || inputFieldTypingButton.transform.position.y < transform.position.y / 2f)
                {
                    float currentScrollbarPos = typingVersesScrollbar.value;

                    // With 20 buttons this is 20 - 10 = 10, so one verse counts as 0.1 and each
                    // step moves the scrollbar by 0.2.
                    float numberOfVersesBehindCurrent = count - (count / 2f);

                    float numberEqualToOneVerse = 1f / numberOfVersesBehindCurrent;

                    if (currentScrollbarPos > 0)
                    {
                        // Clamps at 0 instead of going negative: a value of 0.15 becomes 0, while
                        // a value of 0.5 becomes 0.3.
                        if (currentScrollbarPos - numberEqualToOneVerse * 2 < 0)
                        {
                            typingVersesScrollbar.value = 0;
                            return;
                        }

                        typingVersesScrollbar.value -= numberEqualToOneVerse * 2;
                    }
                }
            }
        }
    }
}

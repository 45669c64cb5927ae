/*
 * Makes a verse button select its verse for typing. A click activates the white-text tracker,
 * records the verse as BibleBrain's active verse and fires onTypingVerse. Every button listens to
 * that event and deactivates itself unless its verseNum matches the active verse, so one verse is
 * active at a time.
 */
using UnityEngine;
using UnityEngine.UI;

public class VerseButton : MonoBehaviour
{
    public Text darkText;
    public Text whiteText;
    public int verseNum;
    public GameObject indicatorImage;
    private Button button;
    private BibleBrain _bibleBrain;
    [SerializeField] private VerseButtonWhiteText _whiteText;
    [SerializeField] private GameObject whiteTextObj;

    // Start is called before the first frame update
    private void Start()
    {
        button = GetComponent<Button>();
        button.onClick.AddListener(InvokeVerseClickedEvent);
        if (_bibleBrain == null) _bibleBrain = FindObjectOfType<BibleBrain>();
        _bibleBrain.onTypingVerse.AddListener(SleepWhiteText);
    }

    private void SleepWhiteText()
    {
        if (verseNum != _bibleBrain.activeVerse)
        {
            _whiteText.isActiveButton = false;
            indicatorImage.SetActive(false);
        }
    }

    public void InvokeVerseClickedEvent()
    {
        if (_bibleBrain == null) _bibleBrain = FindObjectOfType<BibleBrain>();

        whiteTextObj.SetActive(true);
        _whiteText.isActiveButton = true;
        indicatorImage.SetActive(true);
        // activeVerse must be set before onTypingVerse fires; otherwise SleepWhiteText on this
        // same button would see a mismatch and switch it off again.
        _bibleBrain.activeVerse = verseNum;
        _bibleBrain.onTypingVerse.Invoke();
        _bibleBrain.SetVerseInfoText(" : " + verseNum);
        if (BibleBrain.useInputFieldVerseTypingButtons)
        {
            // Passes verseNum - 1, so verse 1 maps to 0.
            _bibleBrain.AddInputFieldButton(verseNum - 1);
        }
    }
}

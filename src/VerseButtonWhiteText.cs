/*
 * Tracks typing of one verse against the dark text's characters and reveals correct characters by
 * recoloring per-character slice Text objects built in Awake. Input arrives by one of three paths
 * chosen by BibleBrain's static flags: raw per-frame keyboard characters in GamePlay, the input
 * field's change event in InputFieldOnChangeGamePlay, or the field's pre-text polled each frame in
 * CheckPreTextGameplay. A stenograph mode in the field paths accepts only the whole verse at once.
 * All paths share currentCharCount, charRevealIndex, timer and anyMistakes. On reaching the verse
 * length they latch completion, report to BibleBrain and advance to the next verse, and words per
 * minute is measured over active typing time only.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;

public class VerseButtonWhiteText : MonoBehaviour
{
    [SerializeField] private Text darkText;
    [SerializeField] private Text whiteText;
    private BibleBrain _bibleBrain;
    /// <summary>
    /// isActiveButton is set by VerseButton when this verse is chosen and cleared when another
    /// verse becomes active; while false, Update does nothing and no input path accepts characters.
    /// </summary>
    public bool isActiveButton, correctChar;
    string controlStr;
    /// <summary>
    /// controlArray is the target verse copied from darkText in Start; currentCharCount is the
    /// index of the next expected character in it and reaches controlArray.Length when the verse is
    /// done.
    /// </summary>
    char[] controlArray;
    Color revealedColor = Color.white;
    int currentCharCount;
    string stenoString;
    int wordCount;
    char currentChar;
    private string _textFromInputField;
    /// <summary>
    /// updateWpmCounter counts correct characters since the last WPM push, so BibleBrain's WPM
    /// display is refreshed only about every fifth correct character.
    /// </summary>
    private int updateWpmCounter;
    /// <summary>
    /// stenoCharCount counts change events in stenograph mode; finishing with more events than the
    /// verse has characters counts as a mistake.
    /// </summary>
    private int stenoCharCount;
    private float _wpm;
    /// <summary>
    /// timer accumulates seconds only while calculatingWpm is true (see CountTime) and is the
    /// divisor in every WPM figure.
    /// </summary>
    private float timer;
    /// <summary>
    /// idleTimer measures time since the last typing key while timing runs; exceeding maxIdleTime
    /// (0.5 s) pauses timing and shows the idle text.
    /// </summary>
    private float idleTimer;
    private float maxIdleTime;
    private bool calculatingWpm;
    /// <summary>
    /// verseCompleted latches once the verse is finished, which stops Update and the change-event
    /// path from processing further input for this verse.
    /// </summary>
    private bool verseCompleted, anyMistakes;
    private TextComponentHandler textComponentHandler;
    public MonoBehaviour textComponent;
    private GameObject slicedParent;
    /// <summary>
    /// charRevealIndex advances only on non-space matches, so slice n is treated as the n-th
    /// non-space character of the verse.
    /// </summary>
    private List<Transform> slices;
    private int charRevealIndex;
    private int charRevealIndexEnd;
    private InputField _inputFieldTyping;

    /// <summary>
    /// Slices are built here, before Start calls UpdateTextComponent, so textComponent must already
    /// be assigned to a Text in the inspector for a handler to exist at this point.
    /// </summary>
    void Awake()
    {
        Reveal();
    }

    /// <summary>
    /// Subscribing here and unsubscribing in OnDisable keeps a disabled verse from reacting to
    /// input field changes and avoids a duplicate handler when the object is enabled again.
    /// </summary>
    private void OnEnable()
    {
        Actions.OnChangeInputField += InputFieldOnChangeGamePlay;
    }

    // Start is called before the first frame update
    private void Start()
    {
        stenoString = "";
        maxIdleTime = .5f;
        _bibleBrain = FindObjectOfType<BibleBrain>();
        // controlStr is a snapshot of darkText at Start; later changes to darkText.text are not
        // seen by the typing checks.
        controlStr = darkText.text;
        controlArray = controlStr.ToCharArray();
        // With init true, an existing handler created during Awake is kept rather than rebuilt.
        UpdateTextComponent(true);
        revealedColor.a = 255;
        _bibleBrain.ActivateInputField();
    }


    /// <summary>
    /// Order matters: StartTimerOnKeypress decides whether timing runs this frame before CountTime
    /// adds the frame time, and both run before the input checks compute WPM from timer. GamePlay
    /// and CheckPreTextGameplay guard on opposite values of useInputFieldVerseTypingButtons, so at
    /// most one of them acts in a frame.
    /// </summary>
    void Update()
    {
        if (isActiveButton)
        {
            if (!verseCompleted)
            {
                StartTimerOnKeypress();
                CountTime();
                GamePlay();
                CheckPreTextGameplay();
            }
        }
    }

    private void OnDisable()
    {
        Actions.OnChangeInputField -= InputFieldOnChangeGamePlay;
    }

    /// <summary>
    /// Keyboard path used when the input field mode is off; takes every character typed this frame
    /// from Input.inputString and matches them one at a time against the expected character.
    /// </summary>
    public void GamePlay()
    {
        if (isActiveButton && !BibleBrain.useInputFieldVerseTypingButtons)
        {
            if (currentCharCount < controlArray.Length)
            {
                string newChar = Input.inputString;
                // The loop stops at the verse end, so surplus characters in the same frame are
                // dropped; completion itself is handled on a later frame by the else branch.
                for (int i = 0; i < newChar.Length && currentCharCount < controlArray.Length; i++)
                {
                    char j = newChar[i];
                    currentChar = j;
                    _bibleBrain.UpdateLastChar(currentChar);


                    // A wrong character only sets anyMistakes; the expected position does not
                    // move, so the user must type the right character to continue.
                    if (currentChar == controlArray[currentCharCount])
                    {
                        currentCharCount++;
                        _bibleBrain.IncrementCharactersTyped(1);
                        if (currentChar != ' ')
                        {
                            slices[charRevealIndex].GetComponent<Text>().color = revealedColor;

                            charRevealIndex++;
                        }

                        updateWpmCounter++;

                        // WPM counts five characters per word: 12 correct characters give
                        // wordCount 2 by integer division, and with timer at 6 s that is 2 / 0.1 =
                        // 20 WPM.
                        if (currentCharCount > 4)
                        {
                            wordCount = currentCharCount / 5;
                            _wpm = wordCount / (timer / 60);
                            // Rates above 350 are replaced by 80; this also covers a timer of
                            // zero, where the float division yields infinity.
                            if (_wpm > 350)
                            {
                                _wpm = 80;
                            }

                            if (updateWpmCounter > 4)
                            {
                                _bibleBrain.UpdateWpm(_wpm);
                                updateWpmCounter = 0;
                            }
                        }
                    }
                    else
                    {
                        if (!anyMistakes)
                        {
                            anyMistakes = true;
                        }
                    }
                }
            }
            else
            {
                // Completion sequence: count the verse, mark it typed, show idle text, then
                // advance; "Perfect!" appears for 3 seconds only if no wrong character was typed
                // for this verse.
                _bibleBrain.IncrementVersesTyped();
                verseCompleted = true;
                _bibleBrain.SetVerseAsTyped();
                _bibleBrain.ShowIdleText();
                _bibleBrain.AdvanceToNextTypingVerse();
                if (!anyMistakes)
                {
                    _bibleBrain.InformationMessageTemporary("Perfect!", 3, Color.cyan);
                }
            }
        }
    }

    /// <summary>
    /// Receives the whole current field text s; acts only when the field mode is on, pre-text
    /// polling is off and the verse is not yet finished.
    /// </summary>
    public void InputFieldOnChangeGamePlay(string s)
    {
        if (isActiveButton && BibleBrain.useInputFieldVerseTypingButtons &&
            !BibleBrain.checkInputPreText && !verseCompleted)
        {
            if (controlArray != null)
            {
                if (currentCharCount < controlArray.Length)
                {
                    

                    // In stenograph mode the verse completes only when the entire field text
                    // equals the verse, and the whole darkText is recolored at once instead of
                    // slice by slice.
                    if (BibleBrain.stenographInput)
                    {
                        
                        // Each change event counts as one stroke: a 40-character verse reached on
                        // the 41st change sets anyMistakes and so gets no "Perfect!".
                        stenoCharCount++;
                        if (s == controlStr)
                        {
                            currentCharCount = controlArray.Length;
                            _bibleBrain.IncrementCharactersTyped(currentCharCount);
                            darkText.color = revealedColor;
                            wordCount = currentCharCount / 5;
                            _wpm = wordCount / (timer / 60);
                            // Whole-verse entry uses a cap of 450 before substituting 80.
                            if (_wpm > 450)
                            {
                                _wpm = 80;
                            }

                            _bibleBrain.UpdateWpm(_wpm);
                            
                            if (stenoCharCount > controlArray.Length)
                            {
                                anyMistakes = true;
                            }
                        }
                    }
                    else
                    {
                        if (s.Length > 0)
                        {
                            // Only the last character of the field text is compared, so each event
                            // is expected to add one character at the end; with empty text the
                            // previous currentChar is compared again.
                            currentChar = s[s.Length - 1];
                        }
                        _bibleBrain.UpdateLastChar(currentChar);
                        

                        if (currentChar == controlArray[currentCharCount])
                        {
                            currentCharCount++;
                            _bibleBrain.IncrementCharactersTyped(1);
                            
                            if (currentChar != ' ')
                            {
                                slices[charRevealIndex].GetComponent<Text>().color = revealedColor;

                                charRevealIndex++;
                            }

                            
                            updateWpmCounter++;
                            

                            if (currentCharCount > 4)
                            {
                                wordCount = currentCharCount / 5;
                                _wpm = wordCount / (timer / 60);
                                if (_wpm > 350)
                                {
                                    _wpm = 80;
                                }

                                if (updateWpmCounter > 4)
                                {
                                    _bibleBrain.UpdateWpm(_wpm);
                                    updateWpmCounter = 0;
                                }
                            }
                        }
                        else
                        {
                            if (!anyMistakes)
                            {
                                anyMistakes = true;
                            }
                        }
                    }

                    // Completion is checked in the same call, so typing the last character
                    // advances immediately rather than on a later frame.
                    if (currentCharCount == controlArray.Length)
                    {
                        _bibleBrain.IncrementVersesTyped();
                        verseCompleted = true;
                        _bibleBrain.SetVerseAsTyped();
                        _bibleBrain.ShowIdleText();
                        _bibleBrain.AdvanceToNextTypingVerse();
                        if (!anyMistakes)
                        {
                            _bibleBrain.InformationMessageTemporary("Perfect!", 3, Color.cyan);
                        }
                    }
                }
                else
                {
                    // Reached when the counter was already at the end on entry.
                    _bibleBrain.IncrementVersesTyped();
                    verseCompleted = true;
                    _bibleBrain.SetVerseAsTyped();
                    _bibleBrain.ShowIdleText();
                    _bibleBrain.AdvanceToNextTypingVerse();
                    if (!anyMistakes)
                    {
                        _bibleBrain.InformationMessageTemporary("Perfect!", 3, Color.cyan);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Pre-text mode: polled every frame from Update, reading the field's pre-text through
    /// BibleBrain instead of waiting for a change event.
    /// </summary>
    public void CheckPreTextGameplay()
    {
        if (isActiveButton && BibleBrain.checkInputPreText && BibleBrain.useInputFieldVerseTypingButtons)
        {
            if (currentCharCount < controlArray.Length)
            {
                
                if (BibleBrain.stenographInput)
                {
                    
                    // A full stenograph match moves the counter to the end; the else branch below
                    // then completes the verse on the next frame.
                    if (_bibleBrain.GetInputFieldPreText() == controlStr)
                    {
                        currentCharCount = controlArray.Length;
                        _bibleBrain.IncrementCharactersTyped(currentCharCount);
                        darkText.color = revealedColor;
                        wordCount = currentCharCount / 5;
                        _wpm = wordCount / (timer / 60);
                        if (_wpm > 450)
                        {
                            _wpm = 80;
                        }

                        _bibleBrain.UpdateWpm(_wpm);
                    }
                }
                else
                {
                    // The last character of the pre-text is the one compared; an empty pre-text
                    // leaves currentChar unchanged.
                    string thisChar = _bibleBrain.GetInputFieldPreText();
                    if (thisChar.Length > 0)
                    {
                        currentChar = thisChar[thisChar.Length - 1];
                    }
                    _bibleBrain.UpdateLastChar(currentChar);


                    if (currentChar == controlArray[currentCharCount])
                    {
                        currentCharCount++;
                        _bibleBrain.IncrementCharactersTyped(1);
                        if (currentChar != ' ')
                        {
                            slices[charRevealIndex].GetComponent<Text>().color = revealedColor;

                            charRevealIndex++;
                        }

                        // Setting currentChar to '%' and clearing the pre-text keeps a later frame
                        // with empty pre-text from comparing the already matched character against
                        // the next expected position.
                        currentChar = '%';
                        updateWpmCounter++;

                        if (currentCharCount > 4)
                        {
                            wordCount = currentCharCount / 5;
                            _wpm = wordCount / (timer / 60);
                            if (_wpm > 350)
                            {
                                _wpm = 80;
                            }

                            if (updateWpmCounter > 4)
                            {
                                _bibleBrain.UpdateWpm(_wpm);
                                updateWpmCounter = 0;
                            }
                        }

                        _bibleBrain.ClearInputFieldPreTextText();

                        

                    }
                    else
                    {
                        // A wrong character leaves the pre-text in place, so it stays the compared
                        // value until the pre-text changes.
                        if (!anyMistakes)
                        {
                            anyMistakes = true;
                        }
                    }
                }
            }
            else
            {
                verseCompleted = true;
                _bibleBrain.SetVerseAsTyped();
                _bibleBrain.IncrementVersesTyped();
                _bibleBrain.ShowIdleText();
                _bibleBrain.AdvanceToNextTypingVerse();
                if (!anyMistakes)
                {
                    _bibleBrain.InformationMessageTemporary("Perfect!", 3, Color.cyan);
                }
            }
        }
    }

    /// <summary>
    /// Submit handler for the field; it matches like the change path but never calls
    /// IncrementCharactersTyped, applies no WPM cap, and at the end only shows idle text and
    /// advances, without counting the verse or marking it typed.
    /// </summary>
    public void InputFieldOnSubmitGamePlay(string s)
    {
        if (isActiveButton)
        {
            if (currentCharCount < controlArray.Length)
            {
                
                if (BibleBrain.useInputFieldVerseTypingButtons)
                {
                    if (BibleBrain.stenographInput)
                    {
                        // A matching stenograph submit moves the counter to the end and reveals
                        // the text; the else branch on a later call latches completion.
                        if (s == controlStr)
                        {
                            currentCharCount = controlArray.Length;
                            darkText.color = revealedColor;
                        }
                    }
                    else if (s.Length > 0)
                    {
                        currentChar = s[s.Length - 1];
                        _bibleBrain.UpdateLastChar(currentChar);

                        
                        if (currentChar == controlArray[currentCharCount])
                        {
                            currentCharCount++;
                            if (currentChar != ' ')
                            {
                                slices[charRevealIndex].GetComponent<Text>().color = revealedColor;

                                charRevealIndex++;
                            }

                            
                            updateWpmCounter++;

                            if (currentCharCount > 4)
                            {
                                wordCount = currentCharCount / 5;
                                _wpm = wordCount / (timer / 60);
                                
                                if (updateWpmCounter > 4)
                                {
                                    _bibleBrain.UpdateWpm(_wpm);
                                    updateWpmCounter = 0;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                verseCompleted = true;
                _bibleBrain.ShowIdleText();
                _bibleBrain.AdvanceToNextTypingVerse();
            }
        }
    }

    /// <summary>
    /// Both timers grow only while timing runs, so paused periods are excluded from WPM and
    /// idleTimer stays frozen during a pause.
    /// </summary>
    public void CountTime()
    {
        if (calculatingWpm)
        {
            timer += Time.deltaTime;
            idleTimer += Time.deltaTime;
        }
    }

    /// <summary>
    /// Any key-down other than mouse buttons, Tab, the Enter keys and arrows counts as typing: it
    /// starts timing, resets idleTimer and hides the idle text. Other frames let idleTimer expire.
    /// </summary>
    public void StartTimerOnKeypress()
    {
        if (!verseCompleted)
        {
            if (Input.anyKeyDown)
            {
                if (!Input.GetMouseButtonDown(0) && !Input.GetMouseButtonDown(1) && !Input.GetMouseButtonDown(2) &&
                    !Input.GetKeyDown(KeyCode.Tab) && !Input.GetKeyDown(KeyCode.KeypadEnter) &&
                    !Input.GetKeyDown(KeyCode.Return) && !Input.GetKeyDown(KeyCode.DownArrow) &&
                    !Input.GetKeyDown(KeyCode.LeftArrow) && !Input.GetKeyDown(KeyCode.RightArrow) && !Input.GetKeyDown(KeyCode.UpArrow))
                {
                    // In field mode, a typing key while neither the verse field nor the language
                    // search field has focus shows a 4-second hint, yet timing still starts.
                    if (BibleBrain.useInputFieldVerseTypingButtons && !_bibleBrain.inputFieldVerseTyping.isFocused && !_bibleBrain.inputFieldSearchLang.isFocused)
                    {
                        _bibleBrain.InformationMessageTemporary(
                            "You are typing but the input field is not in focus; try clicking in the input field.", 4,
                            Color.yellow);
                    }
                    
                    if (!calculatingWpm)
                    {
                        calculatingWpm = true;
                    }
    
                    //IdleTimerReset
                    if (idleTimer > 0)
                    {
                        idleTimer = 0;
                    }
                    _bibleBrain.HideIdleText();
                }
                else
                {
                    // Fires once after more than 0.5 s without a typing key: idle text is shown,
                    // timing pauses and idleTimer returns to 0, where it stays until the next
                    // typing key resumes timing.
                    if (idleTimer > maxIdleTime)
                    {
                        _bibleBrain.ShowIdleText();
                        if (calculatingWpm)
                        {
                            calculatingWpm = false;
                        }
    
                        idleTimer = 0;
                    }
                }
            }
            else
            {
                if (idleTimer > maxIdleTime)
                {
                    _bibleBrain.ShowIdleText();
                    if (calculatingWpm)
                    {
                        calculatingWpm = false;
                    }

                    idleTimer = 0;
                }
            }
        }
    }

    /// <summary>
    /// A Text on this GameObject takes priority over the inspector-assigned textComponent; init
    /// keeps an existing handler, otherwise the handler is rebuilt for the current component.
    /// </summary>
    public void UpdateTextComponent(bool init)
    {
        Text text = GetComponent<Text>();
        if (text != null)
        {
            textComponent = text;
        }

        if (init)
        {
            GetTextComponentHandler();
        }
        else
        {
            UpdateTextComponentHandler();
        }
    }

    /// <summary>
    /// Builds the handler on first use and returns the cached one afterwards.
    /// </summary>
    TextComponentHandler GetTextComponentHandler()
    {
        if (textComponentHandler == null)
        {
            return UpdateTextComponentHandler();
        }

        return textComponentHandler;
    }

    TextComponentHandler UpdateTextComponentHandler()
    {
        // Only a Text gets a new handler; for any other component the previous handler, or null,
        // is returned.
        if (textComponent is Text)
            textComponentHandler = new SimpleTextComponentHandler((Text) textComponent);

        return textComponentHandler;
    }

    /// <summary>
    /// Rebuilds the slice hierarchy: any earlier sliced parent is destroyed, a new RectTransform
    /// object is placed beside the text under the same parent with matching scale and rect, and the
    /// handler fills it with slices. Reveal progress restarts at slice 0.
    /// </summary>
    GameObject PrepareForAnimation()
    {
        if (slicedParent != null)
            Destroy(slicedParent);

        slicedParent = new GameObject(textComponent.gameObject.name + "_sliced");
        slicedParent.AddComponent<RectTransform>();
        slicedParent.transform.SetParent(textComponent.transform.parent);
        slicedParent.transform.localScale = textComponent.transform.localScale;

        RectTransform slicedRectTransform = slicedParent.GetComponent<RectTransform>();
        RectTransform textRectTransform = textComponent.GetComponent<RectTransform>();

        // Force an update so the new rect transform reports a sane anchorMin and anchorMax, this is important becauase
        // if the rect is stretching from top 0 to top 1, we don't want the other rect's top position calculations to
        // become a big weird (e.g. position will be based on canvas rect height + 0.5f instead of + 50.f).
        Canvas.ForceUpdateCanvases();

        CopyTransformFields(slicedRectTransform, textRectTransform);
        slices = CreateSlices(slicedParent.transform);

        charRevealIndex = 0;
        charRevealIndexEnd = (int) slices.Count;
        return slicedParent;
    }

    public GameObject Reveal()
    {
        GameObject prepareForAnimation = PrepareForAnimation();

        // The returned object is also kept in slicedParent, which the next PrepareForAnimation
        // destroys.
        return slicedParent = prepareForAnimation;
    }

    private void PlayRevealAnimation()
    {
        
    }

    /// <summary>
    /// No bounds check; index must be below slices.Count.
    /// </summary>
    public Transform GetNextSlice(int index)
    {
        return slices[index];
    }

    /// <summary>
    /// Reveals one given slice by making its Text white, logs the current character and clears
    /// correctChar.
    /// </summary>
    public void CreateRevealAnimation(Transform slice)
    {
        Color revealedColor = Color.white;
        revealedColor.a = (256);
        slice.GetComponent<Text>().color = revealedColor;
        Debug.Log("SHOW CHAR: " + currentChar);
        correctChar = false;
    }

    /// <summary>
    /// Copies world position and rotation along with anchors, size and anchored position so the
    /// sliced parent lines up with the original text.
    /// </summary>
    private void CopyTransformFields(RectTransform rectTransformNew, RectTransform rectTransformOld)
    {
        rectTransformNew.position = rectTransformOld.position;
        rectTransformNew.localScale = rectTransformOld.localScale;
        rectTransformNew.sizeDelta = rectTransformOld.sizeDelta;
        rectTransformNew.anchoredPosition = rectTransformOld.anchoredPosition;
        rectTransformNew.anchorMax = rectTransformOld.anchorMax;
        rectTransformNew.anchorMin = rectTransformOld.anchorMin;
        rectTransformNew.rotation = rectTransformOld.rotation;
    }


    /// <summary>
    /// Slice creation is delegated to the handler for the current text component.
    /// </summary>
    private List<Transform> CreateSlices(Transform slicedParent)
    {
        return GetTextComponentHandler().CreateSlices(slicedParent);
    }

    private void TurnOffTextAlpha()
    {
        GetTextComponentHandler().TurnOffTextAlpha();
    }

    private void RevertTextAlpha()
    {
        GetTextComponentHandler().RevertTextAlpha();
    }
}

/*
 * Nudges the chapter list's scrollbar by a fixed step when the button for a given chapter sits
 * below a lower or above an upper threshold. Both thresholds are derived from this canvas's
 * vertical position, and the button is looked up by position in the instantiator's chapter list.
 */
using Torvitro;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ChaptersCanvas : MonoBehaviour
{
    [SerializeField] ButtonInstantiator buttonInstantiator;
    [SerializeField] Scrollbar chapterScrollbar;

    void Start()
    {

    }

    void Update()
    {

    }

    public void AutoScroll(int chapter)
    {
        float canvyVertPos = transform.position.y;
        int numOfButts = buttonInstantiator.chapterButtonsList.Count;
        // Chapter numbers start at 1 and list indexes at 0, so chapter 1 maps to the first button
        // in chapterButtonsList.
        int chapterNumber = chapter - 1;
        if ((chapterNumber < numOfButts) && (chapterNumber != numOfButts))
        {
            GameObject button = buttonInstantiator.chapterButtonsList[chapterNumber];
            // Below canvas y / 2.5 the scrollbar value moves down one step, and above y + y / 1.5
            // it moves up one step. The step is 1 / (n - n/2), which equals 2/n: with 50 chapters
            // it is 0.04, so a value of 0.02 is clamped to 0 rather than going negative.
            if (button.transform.position.y < (canvyVertPos / 2.5))
            {
                float scrollBarVal = chapterScrollbar.value;
                float scrollIndFraction = 1f / (numOfButts - (numOfButts / 2f));
                if (scrollBarVal > 0f)
                {
                    if ((scrollBarVal - scrollIndFraction) < 0f)
                    {
                        chapterScrollbar.value = 0;
                    }
                    else
                    {
                        chapterScrollbar.value -= scrollIndFraction;
                    }
                }
            }


            if (button.transform.position.y > (canvyVertPos + (canvyVertPos / 1.5)))
            {
                float scrollBarVal = chapterScrollbar.value;
                float scrollIndFraction = 1f / (numOfButts - (numOfButts / 2f));
                if (scrollBarVal < 1f)
                {
                    if ((scrollBarVal - scrollIndFraction) > 1f)
                    {
                        chapterScrollbar.value = 1;
                        return;
                    }
                    chapterScrollbar.value += scrollIndFraction;
                }

            }
        }
    }
}

/*
 * Nudges the book list's scrollbar by a fixed step when a given book button sits below a lower
 * threshold or above an upper threshold. Both thresholds are derived from this canvas's vertical
 * position.
 */
using Torvitro;
using UnityEngine;
using UnityEngine.UI;

public class BooksCanvas : MonoBehaviour
{
    [SerializeField] ButtonInstantiator buttonInstantiator;
    [SerializeField] Scrollbar bookScrollbar;

    public void AutoScroll(GameObject button)
    {
        float canvyVertPos = transform.position.y;
        int numOfButts = buttonInstantiator.bookButtonsList.Count;
        int buttonIndex = button.transform.GetSiblingIndex();
        // Only buttons from the second to the next-to-last are handled; the first and last buttons
        // are skipped.
        if (buttonIndex > 0 && buttonIndex < numOfButts && (buttonIndex != (numOfButts - 1)))
        {
            // Below canvas y / 2.5 the scrollbar value steps down, and above y + y / 1.5 it steps
            // up. The step is 1 / (n - n/2), which equals 2/n: with 40 buttons it is 0.05, and a
            // value of 0.03 is clamped to 0 instead of going negative.
            if (button.transform.position.y < (canvyVertPos / 2.5))
            {
                float scrollBarVal = bookScrollbar.value;
                float scrollIndFraction = 1f / (numOfButts - (numOfButts / 2f));
                if (scrollBarVal > 0f)
                {
                    if ((scrollBarVal - scrollIndFraction) < 0f)
                    {
                        bookScrollbar.value = 0;
                    }
                    else
                    {
                        bookScrollbar.value -= scrollIndFraction;
                    }
                }
            }


            if (button.transform.position.y > (canvyVertPos + (canvyVertPos / 1.5)))
            {
                float scrollBarVal = bookScrollbar.value;
                float scrollIndFraction = 1f / (numOfButts - (numOfButts / 2f));
                if (scrollBarVal < 1f)
                {
                    if ((scrollBarVal - scrollIndFraction) > 1f)
                    {
                        bookScrollbar.value = 1;
                        return;
                    }
                    bookScrollbar.value += scrollIndFraction;
                }

            }
        }
    }


}

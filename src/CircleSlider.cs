/*
 * Loops an Image's fill from 0 toward 1 at speed per second. It wraps after passing 1 and can
 * mirror the fill as a whole-number percent.
 */
using UnityEngine;
using UnityEngine.UI;

public class CircleSlider : MonoBehaviour
{
    public bool b = true;
    public Image image;
    public float speed = 0.5f;
    private float time;
    public Text progress;

    private void Update()
    {
        if (b)
        {
            time += Time.deltaTime * speed;
            image.fillAmount = time;
            if (progress)
                progress.text = ((int)(image.fillAmount * 100)).ToString() + "%";
            // Wrapping happens only after the fill passes 1, so a frame can show a full "100%"
            // first.
            if (time > 1) time = 0;
        }
    }
}

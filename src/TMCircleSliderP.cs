/*
 * Loops an Image fill from 0 to 1 at speed per second and can show the fill as a whole-number
 * percent label.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class TMCircleSliderP : MonoBehaviour
{
    public bool b = true;
    public Image image;
    public float speed = 0.5f;
    private float time;
    public TextMeshProUGUI progress;
    
    private void Update()
    {
        if (b)
        {
            time += Time.deltaTime * speed;
            image.fillAmount = time;
            if (progress)
                progress.text = ((int)(image.fillAmount * 100)).ToString() + "%";
            // Reset after passing 1 so the loop repeats.
            if (time > 1) time = 0;
        }
    }
}

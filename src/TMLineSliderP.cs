/*
 * Loops this object's Image fill from 0 to 1 at a random speed chosen in Start. It can also show
 * the fill as a truncated whole-number percent.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class TMLineSliderP : MonoBehaviour
{
    public bool b = true;
    public Image image;
    public float speed = 0.5f;
    private float time;
    public TextMeshProUGUI progress;

    void Start()
    {
        image = GetComponent<Image>();
        // Each instance gets its own speed of 0.2 to 0.6 per second. At 0.25, one sweep takes 4
        // seconds.
        speed = Random.Range(0.2f, 0.6f);
    }

    private void Update()
    {
        if (b)
        {
            time += Time.deltaTime * speed;
            image.fillAmount = time;
            if (progress)
                progress.text = ((int)(image.fillAmount * 100)).ToString() + "%";
            if (time > 1) time = 0;
        }
    }
}

/*
 * Loops this object's Image fill from 0 to 1 and can show it as a whole-number percent. Start sets
 * a random speed.
 */
using UnityEngine;
using UnityEngine.UI;

public class LineSlider : MonoBehaviour
{
    public bool b = true;
    public Image image;
    public float speed = 0.5f;
    private float time;
    public Text progress;

    void Start()
    {
        image = GetComponent<Image>();
        // A speed of 0.4, for example, gives one full sweep every 2.5 seconds.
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

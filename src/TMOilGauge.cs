/*
 * Loops an Image fill from 0 to 1 and swings a needle pivot around Z as the fill rises. It can
 * also show the fill as a whole number.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class TMOilGauge : MonoBehaviour
{
    public bool b = true;
    public Image image;
    public float speed = 0.5f;
    private float time;
    public TextMeshProUGUI progress;
    public Transform oilOilGaugePivot;
    
    private void Update()
    {
        if (b)
        {
            time += Time.deltaTime * speed;
            image.fillAmount = time;
            // The angle runs from 90° at an empty fill through 0° at half to -90° when full.
            oilOilGaugePivot.localEulerAngles = Vector3.forward*(90-180*image.fillAmount);
            if (progress)
                progress.text = ((int)(image.fillAmount * 100)).ToString();
            if (time > 1) time = 0;
        }
    }
}

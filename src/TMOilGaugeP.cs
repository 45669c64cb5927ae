/*
 * Loops a gauge in which time from 0 to 1 drives a fill limited to 0.1–0.9 and a needle angle
 * running from 128° to -128°.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class TMOilGaugeP : MonoBehaviour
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
            // For example, time 0.5 gives a fill of 0.5, a needle angle of 0° and a label of 50%.
            image.fillAmount = time*0.8f+0.1f;
            oilOilGaugePivot.localEulerAngles = Vector3.forward*(128-256*time);
            if (progress)
                progress.text = ((int)(image.fillAmount * 100)).ToString() + "%";
            if (time > 1) time = 0;
        }
    }
}

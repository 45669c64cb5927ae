/*
 * Raises this object's Slider value by speed per second and sets it back to 0 once it passes 1. A
 * 0–1 slider therefore loops.
 */
using UnityEngine;
using UnityEngine.UI;

public class SliderRunTo1A : MonoBehaviour
{
    public bool b = true;
    public float speed = 0.5f;
    public Slider slider;
    float time;

    void Start()
    {
        slider =  GetComponent<Slider>();
    }

    

    private void Update()
    {
        if (b)
        {
            time += Time.deltaTime * speed;
            slider.value = time;

            if (time > 1) time = 0;
        }
    }
}

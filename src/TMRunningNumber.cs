/*
 * Counts a number up in steps, once every 0.1 seconds, so that it nears targetNum over timeCost
 * seconds. It then resets to 0 and repeats.
 */
using UnityEngine;
using TMPro;

public class TMRunningNumber : MonoBehaviour
{
    public TextMeshProUGUI progress;
    public float targetNum = 30;
    public float timeCost = 3;
    float time;
    public float number;
    float timer1 = 0;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        timer1 += Time.deltaTime;
        time += Time.deltaTime;
        if (timer1 > 0.1f)
        {
            // Each step adds a tenth of the per-second rate. A target of 30 over 3 seconds adds 1
            // per step.
            number += targetNum / timeCost * 0.1f;
            progress.text = Mathf.RoundToInt(number).ToString();
            timer1 = 0;
        }
        if (time > timeCost)
        {
            number = 0;
            time = 0;
        }
    }
}

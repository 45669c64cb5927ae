/*
 * Shows a new random integer on this object's text each time a countdown expires. The countdown
 * period is random, from 0.1 to 0.5 seconds.
 */
using TMPro;
using UnityEngine;

public class TMRandomNumberPro : MonoBehaviour
{
    public int min = 1;
    public int Max = 999;
    public TextMeshProUGUI numText;

    public float interval;
    public float initInterval;

    void Start()
    {
        initInterval = Random.Range(0.1f, 0.5f);
        numText = GetComponent<TextMeshProUGUI>();
    }

    void Update()
    {
        interval -= Time.deltaTime;
        if (interval <= 0)
        {
            // The integer overload excludes Max, so the defaults give values from 1 to 998.
            numText.text = Random.Range(min, Max).ToString();
            interval = initInterval;
        }
    }
}

/*
 * Each frame writes the local clock time as HH:mm:ss, or the date as yyyy/MM/dd when the flag is
 * false.
 */
using UnityEngine;
using TMPro;

public class TMGetTime : MonoBehaviour
{
    public TextMeshProUGUI text;
    public bool isHMSorYMD = true;

    // Update is called once per frame
    void Update()
    {
        if (isHMSorYMD)
        {
            // HH is the 24-hour hour.
            text.text = System.DateTime.Now.ToString("HH:mm:ss");
            
        }
        else
        {
            text.text = System.DateTime.Now.ToString("yyyy/MM/dd");
        }
    }
}

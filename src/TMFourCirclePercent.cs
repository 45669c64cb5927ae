/*
 * Splits a ring into four radial-fill Images. Each Image's size is its value's share of the four
 * values' total, and each segment after the first is rotated to start where the earlier ones end.
 * Every frame recomputes the ring from the Inspector values and labels each share as a truncated
 * percent.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class TMFourCirclePercent : MonoBehaviour
{
    /// <summary>
    /// The Inspector minimum of 0.01 keeps the total above zero for the divisions.
    /// </summary>
    [Range(0.01f,9999)]
    public float no1;
    [Range(0.01f,9999)]
    public float no2;
    [Range(0.01f,9999)]
    public float no3;
    [Range(0.01f,9999)]
    public float no4;
    public Image a;
    public Image b;
    public Image c;
    public Image d;
    public TextMeshProUGUI t1;
    public TextMeshProUGUI t2;
    public TextMeshProUGUI t3;
    public TextMeshProUGUI t4;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        UpdatePercent(no1, no2, no3, no4);
    }

    /// <summary>
    /// For example, 1, 1, 2 and 4 give a total of 8, so the shares are 0.125, 0.125, 0.25 and 0.5.
    /// The segments b, c and d turn by -45°, -90° and -180°, and the labels read 12%, 12%, 25% and
    /// 50%.
    /// </summary>
    public void UpdatePercent(float n1,float n2,float n3,float n4)
    {
        var all = n1 + n2 + n3+n4;
        var no1 = n1/all;
        var no2 = n2 / all;
        var no3 = n3 / all;
        var no4 = n4 / all;
        a.fillAmount = no1;
        b.fillAmount = no2;
        // "=-" assigns the negated vector, so the segment turns by minus the angle of the shares
        // before it.
        b.transform.localEulerAngles =- new Vector3(0,0,360f*no1);
        c.fillAmount = no3;
        c.transform.localEulerAngles =- new Vector3(0, 0, 360f * no1) -new Vector3(0, 0, 360f * no2 );
        d.fillAmount = no4;
        d.transform.localEulerAngles =- new Vector3(0, 0, 360f * no1) -new Vector3(0, 0, 360f * no2 ) - new Vector3(0, 0, 360f * no3);
        t1.text = ((int)(no1*100)).ToString() + "%";
        t2.text = ((int)(no2*100)).ToString() + "%";
        t3.text = ((int)(no3*100)).ToString() + "%";
        t4.text = ((int)(no4*100)).ToString() + "%";
    }
}

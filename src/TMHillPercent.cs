/*
 * Each frame scales transform a's height to no1 out of 100 and shows that value rounded. For
 * example, 42.6 gives a Y scale of 0.426 and the label 43.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class TMHillPercent : MonoBehaviour
{
    [Range(0,100)]
    public float no1 = 1;
    public Transform a;
    public TextMeshProUGUI t1;
    

    // Update is called once per frame
    void Update()
    {
        UpdatePercent(no1);
    }

    public void UpdatePercent(float n1)
    {
       
        var no1 = n1/100;
        a.localScale = new Vector3(1,no1,1);
       
        t1.text = Mathf.Round(no1*100).ToString();
    }
}

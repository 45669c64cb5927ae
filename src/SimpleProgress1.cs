/*
 * Loops this object's Image fill from 0 to 1 at the speed set in the Inspector. If speed is left
 * at 0, the fill stays empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class SimpleProgress1 : MonoBehaviour
{
   
    public bool b = true;
    public Image image;
    public float speed;
    float time;

    public void Start()
    {
        image = GetComponent<Image>();
    }

    private void Update()
    {
        if(b)
        {
            time += Time.deltaTime * speed;
            image.fillAmount = time;
            if (time > 1) time = 0;
        }
        

    }
}

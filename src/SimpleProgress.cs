/*
 * Repeatedly fills this object's Image from 0 to 1 at a random speed of 0.2 to 0.5 per second. The
 * fill restarts at 0 after it passes 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class SimpleProgress : MonoBehaviour
{
    
    public bool b = true;
    public Image image;
    public float speed;
    float time;

    public void Start()
    {
        speed = Random.Range(0.2f, 0.5f);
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

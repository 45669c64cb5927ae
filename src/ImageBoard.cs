using UnityEngine;
using UnityEngine.UI;

public class ImageBoard : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Image[] arr = this.GetComponentsInChildren<Image>();

        for (int i = 0; i < arr.Length; i++)
        {
            // Child image pixels with alpha below 0.1 ignore raycasts, so transparent areas don't
            // catch clicks.
            arr[i].alphaHitTestMinimumThreshold = 0.1f;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

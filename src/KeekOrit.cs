using UnityEngine;

public class KeekOrit : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Reset every frame, so the object stays unrotated even under a rotating parent.
        transform.eulerAngles = Vector3.zero;
    }
}

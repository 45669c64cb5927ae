using UnityEngine;

public class JustRotate : MonoBehaviour
{
    public bool canRotate = true;
    public float speed = 10;
    // Update is called once per frame
    void Update()
    {
        if (canRotate)
        {
            // Scaled by deltaTime, so speed is degrees per second around local Z.
            transform.Rotate(speed * Vector3.forward * Time.deltaTime);
        }
    }
}

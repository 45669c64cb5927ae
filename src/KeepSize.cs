using UnityEngine;

public class KeepSize : MonoBehaviour
{
    public Transform targetPosition;
    // Update is called once per frame
    void Update()
    {
        // Copies only position each frame; rotation and scale are left as they are.
        transform.position = targetPosition.position;
    }
}

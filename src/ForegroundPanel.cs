/*
 * Component whose empty Start and Update hooks add no behavior.
 */
using UnityEngine;

public class ForegroundPanel : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }
}

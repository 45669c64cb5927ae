/*
 * Declares a component whose single method, ResetPosition, does nothing.
 */
using UnityEngine;

public class Verses : MonoBehaviour
{
    public void ResetPosition()
    {

    }

}

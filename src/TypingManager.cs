using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Start and Update are empty, and the component keeps no state.
/// </summary>
public class TypingManager : MonoBehaviour
{
    void Start()
    {

    }



    // Update is called once per frame
    void Update()
    {

    }
}

/*
 * Finds BibleBrain in the scene and, when clicked, requests the language page at nextLink. It
 * passes false as the second argument.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class NextButton : MonoBehaviour
{
    BibleBrain _bibleBrain;

    public string nextLink;

    void Start()
    {
        _bibleBrain = FindObjectOfType<BibleBrain>();
        GetComponent<Button>().onClick.AddListener(GetNextLanguages);
    }

    void GetNextLanguages()
    {
        _bibleBrain.GetPageOfLanguages(nextLink, false);
    }
}

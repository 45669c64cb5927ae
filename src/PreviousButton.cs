/*
 * When clicked, hands prevLink to BibleBrain so it can load the previous page of languages.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;


public class PreviousButton : MonoBehaviour
{

    /// <summary>
    /// This is found at Start, so it stays null until then.
    /// </summary>
    BibleBrain _bibleBrain;

    public string prevLink;

    // Start is called before the first frame update
    void Start()
    {
        _bibleBrain = FindObjectOfType<BibleBrain>();
        GetComponent<Button>().onClick.AddListener(GetPreviousLanguages);
    }


    void GetPreviousLanguages()
    {
        _bibleBrain.GetPreviousLanguages(prevLink);
    }
}

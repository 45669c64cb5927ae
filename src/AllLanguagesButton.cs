using UnityEngine;
using UnityEngine.UI;

public class AllLanguagesButton : MonoBehaviour
{
    [SerializeField] private BibleBrain _bibleBrain;
    [SerializeField] private GameObject searchField;

    // Start is called before the first frame update
    void Start()
    {
        gameObject.GetComponent<Button>().onClick.AddListener(GetBibles);
    }

    void GetBibles()
    {
        if (searchField != null)
        {
            searchField.SetActive(false);
        }
        // The clears run before the request so the old results are gone first.
        _bibleBrain.ClearLanguagePageButtons();
        _bibleBrain.ClearLanguageButtons();
        _bibleBrain.ClearBibleButtons();
        _bibleBrain.ClearBookButtons();
        _bibleBrain.ClearChapterButtons();
        _bibleBrain.ClearVersesText();
        _bibleBrain.ClearVerseBtns();
        _bibleBrain.ClearCopyrightText();
        _bibleBrain.SetCurrentPageText(1);
        _bibleBrain.GetOnlyLanguagesWithText();
    }
}

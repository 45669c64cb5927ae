using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A numbered page button: clicking it loads the languages at link and then sets the current page
/// label to page.
/// </summary>
public class PageButton : MonoBehaviour
{
    BibleBrain _bibleBrain;
    Button button;

    public string link;
    public int page;

    /// <summary>
    /// BibleBrain is looked up here, so one must exist in the scene before this Start runs.
    /// </summary>
    void Start()
    {
        _bibleBrain = FindObjectOfType<BibleBrain>();
        button = GetComponent<Button>();
        button.onClick.AddListener(GetNextPageLanguages);
    }

    void GetNextPageLanguages()
    {
        _bibleBrain.GetPageOfLanguages(link, false);
        _bibleBrain.SetCurrentPageText(page);
    }
}

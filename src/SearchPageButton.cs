/*
 * A search results page button: clicking it loads the page at link filtered by searchText, then
 * sets the page label to page.
 */
using UnityEngine;
using UnityEngine.UI;

public class SearchPageButton : MonoBehaviour
{
    BibleBrain _bibleBrain;
    Button button;

    public string link;
    public string searchText;
    public int page;

    void Start()
    {
        _bibleBrain = FindObjectOfType<BibleBrain>();
        button = GetComponent<Button>();
        button.onClick.AddListener(GetNextPageLanguages);
    }

    void GetNextPageLanguages()
    {
        _bibleBrain.GetSearchPageOfLanguages(link, searchText, false);
        _bibleBrain.SetCurrentPageText(page);
    }
}

/*
 * Makes one book button respond to clicks and selection. A click tells BibleBrain which book was
 * chosen and has it build that book's chapter buttons, while selecting the button asks BibleBrain
 * to auto-scroll the book list.
 */
using Torvitro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BookButtons : MonoBehaviour, ISelectHandler
{
    private BibleBrain _bibleBrain;

    public string bookName;
    public string book_id;
    public int numberOfChapters;
    public string testament;



    void Start()
    {
        _bibleBrain = FindObjectOfType<BibleBrain>();
        GetComponent<Button>().onClick.AddListener(SetActiveBook);
    }

    void SetActiveBook()
    {
        _bibleBrain.SetClickedBookName(bookName, book_id, numberOfChapters, testament);
        _bibleBrain.SetClickedBookText(bookName);
        _bibleBrain.MakeChapterButtons(book_id, bookName, numberOfChapters, false);
        // If verses are already on screen, the info text is refreshed with a "* " prefix;
        // ChapterButtons resets that prefix to empty.
        if (_bibleBrain.VersesAreDisplayed())
        {
            _bibleBrain.infoTextPrefix = "* ";
            _bibleBrain.SetInfoText();
        }
    }

    public void OnSelect(BaseEventData eventData)
    {
        _bibleBrain.BooksAutoScroll(gameObject);
    }


}

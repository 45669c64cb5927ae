using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class QuestionButton : MonoBehaviour
{
    public int questionNum;
    public Text qText;

    // Start is called before the first frame update
    void Start()
    {
        // Requires a Button component on the same GameObject.
        GetComponent<Button>().onClick.AddListener(QuestionButtonClicked);
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Clicks reach this handler, which has no body.
    /// </summary>
    public void QuestionButtonClicked()
    {
    }
}

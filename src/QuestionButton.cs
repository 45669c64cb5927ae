using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class QuestionButton : MonoBehaviour
{
    public int questionNum;
    public Text qText;
    private ExtraContentManager _extraContentManager;

    // Start is called before the first frame update
    void Start()
    {
        _extraContentManager = FindObjectOfType<ExtraContentManager>();
        // Requires a Button component on the same GameObject.
        GetComponent<Button>().onClick.AddListener(QuestionButtonClicked);
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Shows this question's answer on the extra panel.
    /// </summary>
    public void QuestionButtonClicked()
    {
        _extraContentManager.DisplayAnswer(questionNum);
    }
}

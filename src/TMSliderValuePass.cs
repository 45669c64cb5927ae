/*
 * Shows a 0–1 value as a rounded percent, so 0.456 displays 46%.
 */
using TMPro;
using UnityEngine;

public class TMSliderValuePass : MonoBehaviour
{
    [SerializeField] TextMeshProUGUI progress;

    private void Start() {
        progress = GetComponent<TextMeshProUGUI>();
    }

    public void UpdateProgress(float content) {
        progress.text = Mathf.Round(content * 100).ToString() + "%";
    }
}

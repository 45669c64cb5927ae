/*
 * Changes this text's color to highlightColor while the pointer is over it and back to normalColor
 * when the pointer leaves. Pointer events need an EventSystem.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using TMPro;

[RequireComponent(typeof(TextMeshProUGUI))]
public class TMTextColorControl : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public Color normalColor;
    public Color highlightColor;
    public void Start()
    {
        // This replaces any normalColor set in the Inspector with the text's color at start.
        normalColor = GetComponent<TextMeshProUGUI>().color;
    }
    public void OnPointerEnter(PointerEventData eventData)
    {
        GetComponent<TextMeshProUGUI>().color = highlightColor;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        GetComponent<TextMeshProUGUI>().color = normalColor;
    }
}

/*
 * Focuses the input field on click and clears any text already in it.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class InputFieldHelper : MonoBehaviour
{
    [SerializeField] InputField inputField;

    public void ClickInputField()
    {
        inputField.ActivateInputField();

        if (inputField.text.Length > 0)
        {
            inputField.text = "";
        }
    }
}

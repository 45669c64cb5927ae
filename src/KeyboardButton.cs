/*
 * Button hook that asks BibleBrain to convert the verses again.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class KeyboardButton : MonoBehaviour
{
    [SerializeField] BibleBrain _bibleBrain;

    public void RecallVerses()
    {
        _bibleBrain.ConvertVerses();
    }
}

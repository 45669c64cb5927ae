/*
 * Closes the application; Unity ignores Application.Quit while running in the Editor.
 */
using UnityEngine;

public class Quit : MonoBehaviour
{
    public void QuitGame()
    {
        Application.Quit();
    }
}

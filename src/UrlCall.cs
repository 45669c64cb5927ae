/*
 * Opens the configured url through Application.OpenURL when OpenWebPage runs.
 */
using UnityEngine;

public class UrlCall : MonoBehaviour
{
    public string url;
    public void OpenWebPage()
    {
        Application.OpenURL(url);
    }
}

/*
 * Static counters for words per minute and verses read or typed, shared across the program without
 * an instance. Each one starts at 0.
 */
using System.Diagnostics.Tracing;
using UnityEngine;
using Steamworks;

public class SteamworksHelper : MonoBehaviour
{
    public static int maxWpm;
    public static int aveWpm;
    public static int numberOfWpmInAve;
    public static int versesRead;
    public static int versesTyped;

    void Start()
    {
    }

    private void OnDisable()
    {
    }

    void Update()
    {
    }

}

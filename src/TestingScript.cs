using Steamworks;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms.Impl;
using UnityEngine.UI;

public class TestingScript : MonoBehaviour
{
    [SerializeField] Text burmeseTest;

    string test;
    string testUni2Zg;
    string testZg2Uni;

    /// <summary>
    /// Runs the same literal through both converters, logs both results and the original, and shows
    /// the Zawgyi result in burmeseTest.
    /// </summary>
    void Start()
    {
        test = "ရှင်ယောဟန်ခရစ်ဝင်";
        testUni2Zg = ZgConverter.Uni2ZG("ရှင်ယောဟန်ခရစ်ဝင်");
        testZg2Uni = ZgConverter.ZG2Uni("ရှင်ယောဟန်ခရစ်ဝင်");

        Debug.Log(testUni2Zg);
        Debug.Log(testZg2Uni);
        Debug.Log(test);

        // burmeseTest has to be assigned in the inspector, or this line throws.
        burmeseTest.text = testUni2Zg;
    }

    void Update()
    {
        
    }
}

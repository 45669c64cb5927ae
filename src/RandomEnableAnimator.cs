/*
 * Turns this object's Animator off at start and back on after a random delay of 1 to 3.5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RandomEnableAnimator : MonoBehaviour
{
    Animator am;
    // Start is called before the first frame update
    void Start()
    {
        am = GetComponent<Animator>();
        if (am)
        {
            am.enabled = false;

            float f = Random.Range(1.0f, 3.5f);
            // Starting the coroutine by name passes f as its only argument.
            StartCoroutine("Show", f);
        }
    }

    IEnumerator Show(float f)
    {
        yield return new WaitForSeconds(f);
        am.enabled = true;

    }
}

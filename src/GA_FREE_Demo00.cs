using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GUIAnimator;
using UnityEngine.SceneManagement;

public class GA_FREE_Demo00 : MonoBehaviour
{

    /// <summary>
    /// Turning off automatic animation in Awake, before any Start runs, leaves ShowText to drive
    /// the panel's move-in and move-out.
    /// </summary>
    void Awake()
    {
        if (enabled)
        {
            GUIAnimSystemFREE.Instance.m_AutoAnimation = false;
        }
    }
    // Use this for initialization
    void Start()
    {
        StartCoroutine(ShowText(1.0f));
    }

    // Update is called once per frame
    void Update()
    {

    }



    /// <summary>
    /// The panel shows for 3 s, then the scene waits Delay/2 before loading. With Delay 1.0 the
    /// next scene loads 3.5 s after Start.
    /// </summary>
    IEnumerator ShowText(float Delay)
    {
        GameObject go = GameObject.Find("Panel (Middle Center)");
        // The panel is found by name. If it is missing, both moves are skipped, but the next scene
        // still loads.
        if (go)
        {
            GUIAnimSystemFREE.Instance.MoveIn(go.transform, true);
        }
        // Show for 3 seconds
        yield return new WaitForSeconds(3.0f);
        if (go)
        {
            GUIAnimSystemFREE.Instance.MoveOut(go.transform, true);
        }
        // wait for half of the delay
        yield return new WaitForSeconds(Delay / 2.0f);
        // Start Demo01
        SceneManager.LoadScene("GA FREE - Demo01 (960x600px)");
    }

}

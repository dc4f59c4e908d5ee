/*
 * Waits three seconds after start, then loads the "MainMenu" scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SplashScene : MonoBehaviour
{

    void Start()
    { 
        LevelSelection.startDialog();
        StartCoroutine(lateStart());

    }
    IEnumerator lateStart()
    {
        yield return new WaitForSeconds(3);
        Application.LoadLevel("MainMenu");
    }
}

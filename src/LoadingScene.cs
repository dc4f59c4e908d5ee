/*
 * Loads the "GamePlay" scene asynchronously but holds back its activation until a fill bar
 * completes, then activates it and shows a black overlay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class LoadingScene : MonoBehaviour
{

    public Image LoadingBar;

    public Image BlackLoading;
    AsyncOperation asyn;
    void Start()
    {
        ZalrefenSdk.Instance.HideBanner();
        Time.timeScale = 1;
        Debug.Log("loading start : " + Time.time);
        StartCoroutine(FillBar(9f, LoadingBar));
    }
    IEnumerator FillBar(float time, Image imagetofill)
    {
        // Each pass adds 1/time and waits one second, so with time 9 the bar fills in about nine
        // one-second steps.
        float Incrementalfill = 1f / time;

       asyn = SceneManager.LoadSceneAsync("GamePlay");
        // Activation waits for the bar, so the scene cannot switch in early.
        asyn.allowSceneActivation = false;
        while (imagetofill.fillAmount < 1)
        {
            imagetofill.fillAmount += Incrementalfill;
            yield return new WaitForSeconds(1);
        }
        Debug.Log("BlackScreen On : " + Time.time);
        asyn.allowSceneActivation = true;
        BlackLoading.gameObject.SetActive(true);
        Debug.Log(" : " + Time.time);
    }
    IEnumerator LateStart()
    {
        while (!asyn.isDone)
        {
            yield return null;
        }
    }
}

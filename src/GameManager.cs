/*
 * Runs a level's flow. At start it hides the banner ad, plays music, fades in and waits out any
 * interstitial state from ZalrefenSdk before fading again. Buttons load scenes or pause and resume
 * through Time.timeScale. GameOver and LevelComplete are one-shot ends where the first call wins,
 * and a completed level unlocks the next in Preferences, up to the level count in levelManager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    public GameObject pnLevelComplete, pnGamePlay, pnGameOver, pnPause;
    public GameObject nextButton;
    public GameObject pnPleaseWait;
    public LevelManager levelManager;
    public AudioSource GamesAudio;
    /// <summary>
    /// Set once and never cleared here, so after either end of the level both GameOver and
    /// LevelComplete return early.
    /// </summary>
    bool isCompleted, isOver;
    public Image Fade;
    public Animator FadeAnim;

    // Use this for initialization
    void Start()
    {
        ZalrefenSdk.Instance.HideBanner();
        GamesAudio.Play();
        FadeAnim = Fade.GetComponent<Animator>();
        FadeAnim.SetTrigger("Start");
        this.Invoke("FadeImageOff", 0.5f);

        Time.timeScale = 1;

        AudioListener.pause = false;

        pnPleaseWait.SetActive(false);
        if (!levelManager)
        {
            levelManager = FindObjectOfType<LevelManager>();
        }

        // A still-loaded interstitial delays the second fade in WaitForAdState until it closes;
        // closed or failed states fade at once.
        if (ZalrefenSdk.Instance.DoneWithAds == InterstitalState.Loaded)
        {
            StartCoroutine(WaitForAdState());
        }
        else if (ZalrefenSdk.Instance.DoneWithAds == InterstitalState.Closed)
        {
            FadeAnim.SetTrigger("Start");
            this.Invoke("FadeImageOff", 1.5f);
        }
        else if (this.AdFailed())
        {
            FadeAnim.SetTrigger("Start");
            this.Invoke("FadeImageOff", 1.5f);
        }


        Debug.Log("Start Ended");

        ZalrefenSdk.Instance.HideBanner();


        Debug.Log("s end : " + Time.time);
    }

    IEnumerator WaitForAdState()
    {
        Debug.Log("Wait For Ad State");
        // Polls once per frame; if the state never turns Closed, the fade never runs.
        while (ZalrefenSdk.Instance.DoneWithAds != InterstitalState.Closed)
        {
            yield return null;
        }
        FadeAnim.SetTrigger("Start");
        this.Invoke("FadeImageOff", 1.5f);
        Debug.Log("Wait For Ad State Ended");
    }

    public bool AdFailed()
    {
        return ZalrefenSdk.Instance.DoneWithAds == InterstitalState.Modest || ZalrefenSdk.Instance.DoneWithAds == InterstitalState.NotLoaded;
    }

    void Awake()
    {
        ZalrefenSdk.Instance.ShowSequence(1);
    }

    //button event next level
    public void btn_Next()
    {

        // Level stops at the level count, so on the last level Next reloads that same level.
        if (Preferences.Instance.Level < levelManager.Levels.Length)
        {
            Preferences.Instance.Level++;
        }

        Application.LoadLevel("LoadingScene");

    }

    //button event goto main menu
    public void btn_MainMenu()
    {
        // Must come first: lateMenuGo waits with WaitForSeconds, which uses scaled time and would
        // not finish while paused.
        Time.timeScale = 1;

        StartCoroutine(lateMenuGo());
     


    }

    IEnumerator lateMenuGo()
    {
        pnPleaseWait.SetActive(true);
        yield return new WaitForSeconds(.5f);
        Application.LoadLevel("MainMenu");
    }

    //button event replay game
    public void btn_Replay()
    {
        pnPleaseWait.SetActive(true);
        Application.LoadLevel("LoadingScene");
    }

    //button event pause game
    public void btn_pause()
    {
        // Zero halts scaled time until btn_resume or another button sets it back to 1.
        Time.timeScale = 0;
        pnGamePlay.SetActive(false);
        pnPause.SetActive(true);
    }

    //button event resume game
    public void btn_resume()
    {
        Time.timeScale = 1;
        pnGamePlay.SetActive(true);
        pnPause.SetActive(false);
    }

    public void btn_moreFun()
    {
    }


    //when game over state is called
    public void GameOver()
    {

        if (!isOver)
        {
            isOver = true;
        }
        else
        {
            return;
        }
        Debug.Log("Game Over Fun");
        if (isCompleted)
        {
            return;
        }

        StartCoroutine(waitGameOver());
    }


    public void LevelComplete()
    {

        if (!isCompleted)
        {
            isCompleted = true;
        }
        else
        {
            return;
        }
        
        Debug.Log("Level Complete Fun");
        if (isOver)
        {
            return;
        }

        StartCoroutine(waitlevelComplete());
    }

    IEnumerator waitlevelComplete()
    {

        Debug.Log("Level Complete");


        // Unlocks only when playing the highest unlocked level and more remain; e.g. Level 3,
        // LevelUnlock 3 and 5 levels gives LevelUnlock 4, while replaying level 2 changes nothing.
        if (Preferences.Instance.Level == Preferences.Instance.LevelUnlock && Preferences.Instance.LevelUnlock < levelManager.Levels.Length)
            Preferences.Instance.LevelUnlock++;
        pnGamePlay.SetActive(false);
        pnLevelComplete.SetActive(true);
        // Hides Next on the last level, where btn_Next cannot advance.
        if (Preferences.Instance.Level >= levelManager.Levels.Length)
        {
            nextButton.SetActive(false);
        }
        yield return new WaitForSeconds(2);
        AudioListener.pause = true;
    }

    IEnumerator waitGameOver()
    {
        pnGameOver.SetActive(true);
        pnGamePlay.SetActive(false);
        yield return new WaitForSeconds(2);

    }


    void FadeImageOff()
    {
        Fade.gameObject.SetActive(false);
    }
}

/*
 * Ends the bulldozer level when a Player-tagged object enters this trigger. It hides its own
 * marker mesh, plays the top camera sweep and turns the sand renderers back on. After 4.5 seconds
 * it resets the shared mud counters and calls GameManager.LevelComplete.
 */
using UnityEngine;

public class LevComplete4 : MonoBehaviour
{
  public  GameObject TopCamera;
    public Animator TopCamAnim;
    GameManager gameManager;
    public GameObject[] Sand;
    public GameObject BuldozerCam;

    // Start is called before the first frame update
    void Start()
    {
        gameManager = FindObjectOfType<GameManager>();
        // The Animator is taken from TopCamera before the camera is hidden; the trigger turns the
        // camera on again later.
        TopCamAnim = TopCamera.GetComponent<Animator>();
        TopCamera.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    private void OnTriggerEnter(Collider Col)
    {
        if (Col.tag == "Player")
        {
            gameObject.GetComponent<MeshRenderer>().enabled = false;
            TopCamera.SetActive(true);
            TopCamAnim.SetTrigger("StartMove");
            BuldozerCam.SetActive(false);
            Invoke("LevelCompleteFun", 4.5f);
            for (int i = 0; i < Sand.Length; i++) 
            {
                Sand[i].GetComponent<MeshRenderer>().enabled = true;
            }
        }

    }


    void LevelCompleteFun()
    {
        Excavator_Controller.MudCountInner = 0;
        Excavator_Controller.MudCountOuter = 0;
        // Cleared here because the static count would otherwise carry into the next level.
        BuldozerControll.MudCount = 0;
        gameManager.LevelComplete();
    }
}

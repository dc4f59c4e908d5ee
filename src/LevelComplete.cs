/*
 * When a "Pipe" or "Player" collider enters, hides its own mesh, swaps Dummy for Origional, turns
 * off the crane cameras and plays the top camera animation. After 4.5 seconds it resets the shared
 * static counters and calls GameManager.LevelComplete.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour
{
    public GameObject TopCamera;
    public Animator TopCamAnim;
    GameManager gameManager;
    public GameObject Dummy;
    public GameObject Origional;
    public GameObject CrainCams;
    // Start is called before the first frame update
    void Start()
    {
        gameManager = FindObjectOfType<GameManager>();
        TopCamAnim = TopCamera.GetComponent<Animator>();
        TopCamera.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter(Collider Col)
    {
        if(Col.tag == "Pipe" || Col.tag == "Player")
        {
            gameObject.GetComponent<MeshRenderer>().enabled = false;
            TopCamera.SetActive(true);
            TopCamAnim.SetTrigger("StartMove");
            CrainCams.SetActive(false);
            Dummy.SetActive(false);
            Origional.SetActive(true);
            Invoke("LevelCompleteFun",4.5f);
        }
    }

    void LevelCompleteFun()
    {
        // These statics outlive the scene, so they must be zeroed before the next level starts.
        Excavator_Controller.MudCountInner = 0;
        HooksChild.count = 0;
        gameManager.LevelComplete();
    }
}

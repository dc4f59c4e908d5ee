/*
 * Finishes the excavator level when a BucketMud-tagged object enters. The sand meshes are hidden,
 * every dump pile is shown and the crane camera gives way to the animated top camera. After 4.5
 * seconds, MudCountInner is reset and GameManager.LevelComplete runs.
 */
using UnityEngine;

public class LevComplete5 : MonoBehaviour
{

    public GameObject[] OutMud;
    public GameObject[] Sand;
    public GameObject TopCamera;
    public Animator TopCamAnim;
    public GameObject CrainCams;
    GameManager gameManager;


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
        if (Col.tag == "BucketMud")
        {
            gameObject.GetComponent<MeshRenderer>().enabled = false;
            TopCamera.SetActive(true);
            TopCamAnim.SetTrigger("StartMove");
            CrainCams.SetActive(false);
            // The delay matches the camera sweep, so completion follows the animation.
            Invoke("LevelCompleteFun", 4.5f);
            for (int i = 0; i < Sand.Length; i++)
            {
                    Sand[i].GetComponent<MeshRenderer>().enabled = false;

            }
            for(int i=0;i<OutMud.Length;i++)
            {
                OutMud[i].SetActive(true);
            }

        }

    }


    void LevelCompleteFun()
    {
        // Only the inner count is reset here; CountStop and MudCountOuter keep their values.
        Excavator_Controller.MudCountInner = 0;
        gameManager.LevelComplete();
    }
}

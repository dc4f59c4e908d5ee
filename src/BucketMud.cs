/*
 * Empties a full bucket onto the dump pile and counts unloads until the level ends. Start sets the
 * shared CountStop to 4. Each contact with an OutMud-tagged object undoes the fill made by
 * BucketCollider, shows one dumped pile and adds 4 to CountStop. When CountStop reaches 16, the
 * top camera sweep plays and LevelCompleteFun runs 4.5 seconds later. That method resets the
 * static counters, which keep their values between scene loads.
 */
using UnityEngine;

public class BucketMud : MonoBehaviour
{
    public GameObject[] OutMud;
    public GameObject[] Sand;
    public GameObject BucketCube;
    public GameObject OutMudCollider;
    public GameObject BuckMud;
    public GameObject CrainCam;
    public GameObject FreeLookCam;
    public GameObject TopCamera;
    public Animator TopCamAnim;
    GameManager gameManager;


    // Start is called before the first frame update
    void Start()
    {
        gameManager = FindObjectOfType<GameManager>();
        TopCamAnim = TopCamera.GetComponent<Animator>();
        TopCamera.SetActive(false);
        Excavator_Controller.CountStop = 4;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.tag == "OutMud")
        {
            BuckMud.SetActive(false);
            // Only the pile whose index equals MudCountOuter is shown; a value outside the array
            // shows none.
            for(int i=0;i<OutMud.Length;i++)
            {
                if (i == Excavator_Controller.MudCountOuter)
                {
                    OutMud[i].SetActive(true);
                }
            }
            FreeLookCam.SetActive(false);
            CrainCam.SetActive(true);
            BucketCube.GetComponent<BoxCollider>().enabled = true;
            // Starting from 4, the values go 8, 12, 16, so the third unload reaches the completion
            // branch below.
            Excavator_Controller.CountStop = Excavator_Controller.CountStop+4;
            OutMudCollider.GetComponent<BoxCollider>().enabled = false;
            Debug.Log("CountSop  "+ Excavator_Controller.CountStop);

            // The test is exact equality, so a value that skips past 16 never completes the level.
            if (Excavator_Controller.CountStop == 16)
            {
                gameObject.GetComponent<MeshRenderer>().enabled = false;
                TopCamera.SetActive(true);
                TopCamAnim.SetTrigger("StartMove");
                CrainCam.SetActive(false);
                FreeLookCam.SetActive(false);

                for (int i = 0; i < OutMud.Length; i++)
                {
                   
                        OutMud[i].SetActive(true);
                }
                for (int i = 0; i < Sand.Length; i++)
                {

                    Sand[i].GetComponent<MeshRenderer>().enabled = false;
                }
                // The delay lets the top camera animation play before GameManager.LevelComplete
                // runs.
                Invoke("LevelCompleteFun", 4.5f);
            }
        }
    }

    void LevelCompleteFun()
    {
        // The counters go back to their starting values so the next run of the level begins with
        // no loads counted.
        Excavator_Controller.MudCountInner = 0;
        Excavator_Controller.CountStop = 4;
        HooksChild.count = 0;
        gameManager.LevelComplete();
    }
}

/*
 * Counts sand grains taken in by this vehicle's trigger and fills InnerBar with them. A Finish
 * trigger switches to the animated top camera, hides every Sand object and ends the level 4.5
 * seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class SandOnSc : MonoBehaviour
{
    int count;
    public GameObject Mud;
    public GameObject SandObj;
    public GameObject[] Sand;
    GameManager gameManager;
    public GameObject TopCam;
    public Animator TopCamAnim;
    public GameObject VehicleCam;
    public Image Fillingimage;
    public Image InnerBar;
    // Use this for initialization
    void Start()
    {
        // The camera is briefly enabled to fetch its Animator, then hidden until Finish.
        TopCam.SetActive(true);
        TopCamAnim = TopCam.GetComponent<Animator>();
        TopCam.SetActive(false);
        gameManager = FindObjectOfType<GameManager>();
        SandObj.SetActive(true);

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.tag == "Sand")
        {
            Fillingimage.gameObject.SetActive(true);
            // The grain is hidden and its collider turned off, so it counts once.
            col.gameObject.GetComponent<MeshRenderer>().enabled = false;
            col.enabled = false;
            count = count + 1;
            // Full at 40 grains: for example 10 grains give 0.25.
            InnerBar.fillAmount = (float)count / 40;
        }
        if (col.gameObject.tag == "Finish")
        {
            VehicleCam.SetActive(false);
            TopCam.SetActive(true);
            TopCamAnim.SetTrigger("StartMove");
            // Hides every grain listed in Sand, collected or not.
            for (int i = 0; i < Sand.Length; i++)
            {
                Sand[i].GetComponent<MeshRenderer>().enabled = false;
            }
            this.Invoke("LevelCompleteFun", 4.5f);
        }
    }
    void LevelCompleteFun()
    {
        gameManager.LevelComplete();
    }
}

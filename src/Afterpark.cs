/*
 * When the vehicle enters a trigger tagged "Parking", it switches from driving to crane mode. The
 * mission panel shows new text, the vehicle camera and driving controls give way to the crane
 * camera, controls and button, the rigidbody is frozen and the engine sound is muted. FadeOff
 * hides the panel 2.15 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
public class Afterpark : MonoBehaviour
{
    public GameObject CrainControl;
    public GameObject DrivingControll;
    public GameObject Crain1Cam;
    public GameObject CrainBtn;
    public GameObject VehicleCam;
    public Image PnMission;
    public Text Missiontxt;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "Parking")
        {
            PnMission.gameObject.SetActive(true);
            Missiontxt.text = "Use Cranes and place pipe line in dig area";
            VehicleCam.SetActive(false);
            CrainControl.SetActive(true);
            DrivingControll.SetActive(false);
            Crain1Cam.SetActive(true);
            CrainBtn.SetActive(true);
            // Freezing both position and rotation keeps the parked vehicle still while the cranes
            // are in use.
            gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation;
            gameObject.GetComponent<RCC_CarControllerV3>().maxEngineSoundVolume = 0;

            // Invoke finds the method by its string name, so renaming FadeOff stops the call
            // without a compile error.
            Invoke("FadeOff", 2.15f);
        }
    }

    void FadeOff()
    {
        PnMission.gameObject.SetActive(false);
    }
}

using UnityEngine;

public class Env1 : MonoBehaviour
{
    public GameObject EnvironmentSelected;
    public GameObject CrainControll;
    public GameObject DrivingControll;

    // Use this for initialization
    void Start()
    {
        DrivingControll.SetActive(false);
        EnvironmentSelected.SetActive(true);
        CrainControll.SetActive(true);

    }

    // Update is called once per frame
    void Update()
    {

    }
}

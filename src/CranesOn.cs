using UnityEngine;

/// <summary>
/// Initial state: driving controls and cranes visible, crane controller hidden.
/// </summary>
public class CranesOn : MonoBehaviour
{
    public GameObject Cranes;
    public GameObject CraneControler;
    public GameObject DrivingControll;
    // Start is called before the first frame update
    void Start()
    {
        DrivingControll.SetActive(true);
        Cranes.SetActive(true);
        CraneControler.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

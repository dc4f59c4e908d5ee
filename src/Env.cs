using UnityEngine;

/// <summary>
/// Ensures the mud object is visible at scene start.
/// </summary>
public class Env : MonoBehaviour
{
    public GameObject Mud;


    // Start is called before the first frame update
    void Start()
    {
        Mud.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

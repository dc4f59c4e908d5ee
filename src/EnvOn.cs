using UnityEngine;

/// <summary>
/// Makes both the inner and the outer mud visible at scene start.
/// </summary>
public class EnvOn : MonoBehaviour
{
    public GameObject InnerMud;
    public GameObject OutMud;
    // Start is called before the first frame update
    void Start()
    {
        InnerMud.SetActive(true);
        OutMud.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

using UnityEngine;

/// <summary>
/// Makes sure the outside mud is visible when the scene starts.
/// </summary>
public class EnvOnOff : MonoBehaviour
{
    public GameObject MudOutSide;

    // Start is called before the first frame update
    void Start()
    {
        MudOutSide.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

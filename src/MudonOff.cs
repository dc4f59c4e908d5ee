using UnityEngine;

/// <summary>
/// Holds a list of mud colliders and has no behaviour of its own.
/// </summary>
public class MudonOff : MonoBehaviour
{
    public Collider[] MudOutSide;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

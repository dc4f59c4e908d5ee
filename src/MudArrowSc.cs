using UnityEngine;

/// <summary>
/// Points this object at the dump spot.
/// </summary>
public class MudArrowSc : MonoBehaviour
{
    public GameObject target;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Aims only while an object tagged OutMud is active; the dumped piles start hidden.
        target = GameObject.FindWithTag("OutMud");
        if(target!=null)
        {
            transform.LookAt(target.transform);
        }
    }
}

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
        // Only runs once target is assigned; if no object tagged OutMud exists, the lookup returns
        // null and LookAt then fails.
        if(target!=null)
        {
            target = GameObject.FindWithTag("OutMud");
            transform.LookAt(target.transform);
        }
    }
}

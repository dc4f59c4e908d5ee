using UnityEngine;

public class ArrowOff : MonoBehaviour
{
    public GameObject Arrow;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Hides the guide arrow once the player or the truck reaches this trigger.
    /// </summary>
    public void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "Player" || col.gameObject.tag == "Truck")
        {
            Arrow.SetActive(false);
        }
    }
}

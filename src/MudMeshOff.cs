using UnityEngine;

/// <summary>
/// One diggable mud piece that vanishes when the bucket touches it.
/// </summary>
public class MudMeshOff : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "ExBucket")
        {
            gameObject.GetComponent<MeshRenderer>().enabled = false;
            // Collider is disabled too, so the same piece cannot be counted twice.
            gameObject.GetComponent<MeshCollider>().enabled = false;
            // This count is what the fill and sand-selection logic compares against.
            Excavator_Controller.MudCountInner++;
            Debug.Log("InnerCount In MudMesh "   +Excavator_Controller.MudCountInner);

        }
    }
}

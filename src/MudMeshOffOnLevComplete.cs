using UnityEngine;

/// <summary>
/// Hides all sand meshes once the player enters this zone.
/// </summary>
public class MudMeshOffOnLevComplete : MonoBehaviour
{
    public GameObject[] Sand;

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
        if (col.tag == "Player")
        {
            for (int i = 0; i < Sand.Length; i++)
            {
                   Sand[i].GetComponent<MeshRenderer>().enabled = false;
                
            }
        }
    }
}

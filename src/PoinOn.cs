using UnityEngine;

/// <summary>
/// Shows a marker and arrow the first time the bucket touches this zone.
/// </summary>
public class PoinOn : MonoBehaviour
{
    public GameObject Point;
    public GameObject Arrow;
    // Start is called before the first frame update
    void Start()
    {
        Point.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag=="ExBucket")
        {
            Arrow.SetActive(true);
            Point.SetActive(true);
        }
    }
}

using UnityEngine;

public class PointsOffScript : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void OnTriggerEnter(Collider col)
    {

        // Each checkpoint is used once and moves the arrow on to the next target.
        if (col.gameObject.tag == "Player" || col.gameObject.tag == "Truck")
        {
            gameObject.SetActive(false);
            ArrowControll.ObsCount++;
        }

    }
}

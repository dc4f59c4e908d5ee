/*
 * Ends a parking level: a trigger tagged Parking freezes this body's Rigidbody, and after 2.5
 * seconds ObsCount is reset and LevelComplete reported to the GameManager.
 */
using UnityEngine;

public class ParkSc2 : MonoBehaviour
{
    public GameManager MyMethod;
    // Use this for initialization
    void Start()
    {
        MyMethod = FindObjectOfType<GameManager>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Parking")
        {
            gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
            Invoke("LevelCompleteFun", 2.5f);
        }
    }
    void LevelCompleteFun()
    {
        ArrowControll.ObsCount = 0;
        MyMethod.LevelComplete();
    }
}

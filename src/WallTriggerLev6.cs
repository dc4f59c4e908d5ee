/*
 * Tracks wall placement in the crane level through shared static counters. Each frame it shows the
 * first HookChildLev6.count finished walls. It turns on only the cube collider and the dummy wall
 * at index count, so that index is the single active placement target. A Pipe contact moves count
 * forward. CountDeActive and Cranecount are written by HookChildLev6 and TowerCraneShifts.
 */
using UnityEngine;

public class WallTriggerLev6 : MonoBehaviour
{
    public GameObject[] WallsOrigionall;
    public GameObject[] CubeColliders;
    public GameObject[] DummyWalls;

    public static int CountDeActive;
    public static int Cranecount;

    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        // Example: a count of 2 shows walls 0 and 1; WallsOrigionall needs at least count entries.
        for (int i = 0; i < HookChildLev6.count; i++)
        {
            WallsOrigionall[i].SetActive(true);

        }
        for (int i = 0; i < CubeColliders.Length; i++)
        {
            if(i== HookChildLev6.count)
            {
                CubeColliders[i].SetActive(true);
            }
            else
            {
                CubeColliders[i].SetActive(false);
            }
        }
        for (int i = 0; i < DummyWalls.Length; i++)
        {
            if (i == HookChildLev6.count)
            {
                DummyWalls[i].GetComponent<BoxCollider>().enabled = true;
                DummyWalls[i].GetComponent<MeshRenderer>().enabled = true;
            }
            else
            {
                DummyWalls[i].GetComponent<BoxCollider>().enabled = false;
                DummyWalls[i].GetComponent<MeshRenderer>().enabled = false;
            }
        }
    }
    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Pipe")
        {
            // The new count takes effect on the next Update, which moves the active target forward
            // by one index.
            HookChildLev6.count = HookChildLev6.count + 1;
            Debug.Log("Pipe Is Done");
            Debug.Log("Count" + HookChildLev6.count);
        }
    }
}

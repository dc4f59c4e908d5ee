/*
 * Builds a wall step by step from the shared static count of pipes placed. Each frame the first
 * count original walls are shown, and only the cube collider and dummy wall at index count stay
 * active.
 */
using UnityEngine;

public class WallTriggerLev8 : MonoBehaviour
{
    public GameObject[] WallsOrigionall;
    public GameObject[] CubeColliders;
    public GameObject[] DummyWalls;
    public static int CountDeActive = 0;
    /// <summary>
    /// Static so HookChildLev8 can reset them; Start zeroes them because static values carry over
    /// between scene loads.
    /// </summary>
    public static int count = 0;
    // Use this for initialization
    void Start()
    {
        CountDeActive = 0;
        count = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // For example, count 2 shows walls 0 and 1 and activates only collider and dummy 2.
        for (int i = 0; i < count; i++)
        {
            WallsOrigionall[i].SetActive(true);
        }
        for (int j = 0; j < CubeColliders.Length; j++)
        {
            if (j == count)
            {
                CubeColliders[j].SetActive(true);
            }
            else
            {
                CubeColliders[j].SetActive(false);
            }
        }
        for (int k = 0; k < DummyWalls.Length; k++)
        {
            if (k == count)
            {
                DummyWalls[k].GetComponent<BoxCollider>().enabled = true;
                DummyWalls[k].GetComponent<MeshRenderer>().enabled = true;
            }
            else
            {
                DummyWalls[k].GetComponent<BoxCollider>().enabled = false;
                DummyWalls[k].GetComponent<MeshRenderer>().enabled = false;
            }
        }
    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Pipe")
        {
            Debug.Log("Pipe Is Done");
            count++;
            Debug.Log("Count" + count);
        }
    }
}

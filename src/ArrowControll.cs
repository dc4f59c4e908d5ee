/*
 * Points this object at the one entry in Parking whose index equals the shared ObsCount, which
 * PointsOffScript raises on each trigger hit, and hides every other entry.
 */
using UnityEngine;

public class ArrowControll : MonoBehaviour
{
    public GameObject[] Parking;
    public static int ObsCount = 0;

    void Awake()
    {
    }
    // Use this for initialization
    void Start()
    {
        ObsCount = 0;
    }

    // Update is called once per frame
    void Update()
    {
        for (int i = 0; i < Parking.Length; i++)
        {
            if (i == ObsCount)
            {
                Parking[i].SetActive(true);
                transform.LookAt(Parking[i].transform);
            }
            else
            {
                Parking[i].SetActive(false);
            }

        }

    }
}

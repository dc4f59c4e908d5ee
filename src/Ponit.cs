/*
 * Holds an Assigned flag that Start resets to false.
 */
using UnityEngine;

public class Ponit : MonoBehaviour
{
    public bool Assigned;

    void Start()
    {
        Assigned = false;
    }

    void Update()
    {
    }
}

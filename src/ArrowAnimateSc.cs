/*
 * Moves the object along its local up axis at Speed units per second and reverses when it enters
 * an "Up" or "Down" trigger, so it bobs between the two.
 */
using UnityEngine;

public class ArrowAnimateSc : MonoBehaviour
{
    public bool chk1;
    public bool chk2;
    public float Speed;
    // Start is called before the first frame update
    void Start()
    {
        // chk1 and chk2 are always set as opposites, and movement starts upward.
        chk1 = true;
        chk2 = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (chk1)
        {
            transform.Translate(Vector3.up * Speed * Time.deltaTime);
        }
        else if (chk2)
        {
            transform.Translate(Vector3.up * -Speed * Time.deltaTime);
        }
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Up")
        {
            chk1 = false;
            chk2 = true;
        }
        else if (col.tag == "Down")
        {
            chk1 = true;
            chk2 = false;
        }
    }
}

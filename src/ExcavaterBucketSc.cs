/*
 * Steps the excavator through the sand pieces one at a time. SandFun turns on the mesh collider
 * and pointer arrow only at the index equal to the shared MudCountInner, so only one piece can be
 * scooped at a time. A Sand contact shows the loaded mud and the dump arrow and turns off this
 * object's box collider, so no second load is taken before the dump.
 */
using UnityEngine;

public class ExcavaterBucketSc : MonoBehaviour
{
    public GameObject Arrow;
    public GameObject BucketMud;
    public GameObject[] Sand;
    public GameObject OutSandObj;
    public GameObject[] OutSand;
    public GameObject CrainControoll;
    public GameObject Bucket;
    public GameObject BucketCube;
    public GameObject[] PointArrow;

    // Start is called before the first frame update
    void Start()
    {
        // The count is reset before SandFun so that the first piece, at index 0, is the active
        // one.
        Excavator_Controller.MudCountInner = 0;
        SandFun();
        CrainControoll.SetActive(true);
        for (int i = 0; i < OutSand.Length; i++)
        {
            OutSand[i].SetActive(false);
        }
        OutSandObj.SetActive(true);
        Arrow.SetActive(false);
        BucketMud.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (Bucket != null && BucketCube != null)
        {
            BucketCube.transform.position = Bucket.transform.position;
            BucketCube.transform.rotation = Bucket.transform.rotation;
        }
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Sand")
        {
            Arrow.SetActive(true);
            // This allows one load per trip: without it, touching another piece would fire the
            // trigger again.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            BucketMud.SetActive(true);

            SandFun();
        }

    }
    void SandFun()
    {
        // Example: a MudCountInner of 2 turns on Sand[2] only; a count at or past the array length
        // turns off every collider.
        for (int i = 0; i < Sand.Length; i++)
        {
            if (i == Excavator_Controller.MudCountInner)
            {
                Sand[i].GetComponent<MeshCollider>().enabled = true;
            }
            else
            {
                Sand[i].GetComponent<MeshCollider>().enabled = false;
            }

        }
        for (int i = 0; i < PointArrow.Length; i++)
        {
            if (i == Excavator_Controller.MudCountInner)
            {
                PointArrow[i].SetActive(true);
            }
            else
            {
                PointArrow[i].SetActive(false);
            }

        }

    }
}

/*
 * Completes a dump in the step-by-step digging flow. A BucketMud contact turns off this marker,
 * hides the arrow and the carried mud, shows the pile and turns the bucket's box collider back on.
 * SandFun then points at the piece indexed by MudCountInner, the same way ExcavaterBucketSc does.
 */
using UnityEngine;

public class OutMudOnSc : MonoBehaviour
{
    public GameObject BucketCollider;
    public GameObject BucketMud;
    public GameObject OutMud;
    public GameObject[]Sand;
    public GameObject Arrow;
    public GameObject[] PointArrow;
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
        if(col.gameObject.tag =="BucketMud")
        {
            // The marker is turned off first, so later contacts cannot repeat the dump.
            gameObject.SetActive(false);
            Arrow.SetActive(false);
            BucketMud.SetActive(false);
            OutMud.SetActive(true);
            BucketCollider.GetComponent<BoxCollider>().enabled = true;
            SandFun();
        }

    }

    void SandFun()
    {
        // Example: with MudCountInner at 1, only Sand[1] gets a collider and only PointArrow[1]
        // shows; a count past the end leaves none.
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

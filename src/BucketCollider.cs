/*
 * Loads the excavator bucket once enough sand has been scooped, then hands the view to the
 * free-look camera for unloading. Start puts the scene into its digging state, and Update keeps
 * BucketCube aligned with Bucket. OnTriggerEnter fills the bucket only when the shared
 * Excavator_Controller.MudCountInner equals CountStop. The fill turns off BucketCube's collider
 * and turns on OutMudCollider, and BucketMud.OnTriggerEnter turns both back the other way.
 */
using UnityEngine;
using UnityEngine.UI;

public class BucketCollider : MonoBehaviour
{
   
    public GameObject Bucket;
    public GameObject BucketCube;
    public GameObject OutmudObj;
    public GameObject[] OutMud;
    public GameObject OutMudCollider;
    public GameObject PlaneSand;
    public GameObject [] PlanSandMesh;
    public GameObject BucketMud;
    public Text BucketFillTxt;
    public GameObject  CrainControll;
    public GameObject FreeLookCam;
    public GameObject CrainCAm;
    // Start is called before the first frame update
    void Start()
    {
        FreeLookCam.SetActive(false);
        CrainCAm.SetActive(true);
        CrainControll.SetActive(true);
        OutmudObj.SetActive(true);
        // The unload target stays off until the bucket is full, so touching it early does nothing.
        OutMudCollider.GetComponent<BoxCollider>().enabled = false;
      BucketMud.SetActive(false);
        PlaneSand.SetActive(true);
        for (int i = 0; i < OutMud.Length; i++) 
        {
            OutMud[i].SetActive(false);
        }
        for (int i = 0; i < PlanSandMesh.Length; i++) 
        {
            PlanSandMesh[i].GetComponent<MeshRenderer>().enabled = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if(Bucket != null && BucketCube != null)
        {
            // Position and rotation are copied every frame so the trigger volume follows the
            // animated bucket; if either reference is null, the copy is skipped.
            BucketCube.transform.position = Bucket.transform.position;
            BucketCube.transform.rotation = Bucket.transform.rotation;
        }
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Sand")
        {
            // With CountStop at 4, this passes only after four pieces have been counted; the later
            // loads need 8 and then 12.
            if(Excavator_Controller.MudCountInner== Excavator_Controller.CountStop)
            {
                BucketMud.SetActive(true);
                col.gameObject.GetComponent<MeshRenderer>().enabled = false;
                // Turning off the bucket's own trigger stops further Sand contacts from refilling
                // it before it is emptied.
                BucketCube.GetComponent<BoxCollider>().enabled = false;
                OutMudCollider.GetComponent<BoxCollider>().enabled = true;
                BucketFillTxt.gameObject.SetActive(true);
                BucketFillTxt.text = "Please Unload Bucket On Side";
                // The string must match TextOff exactly; the message is hidden 4 seconds later.
                Invoke("TextOff", 4.0f);
                CrainCAm.SetActive(false);
                FreeLookCam.SetActive(true);
            }
          
        }

    }
    void TextOff()
    {
        BucketFillTxt.gameObject.SetActive(false);

    }
}

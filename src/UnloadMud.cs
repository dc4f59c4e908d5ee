/*
 * Marks the bucket as full when a Player-tagged object enters. It shows the loaded mud and a
 * message, turns off this trigger and the bucket collider, and turns on OutCollider so the load
 * can be dropped elsewhere. Start hides the pile and that drop collider until then.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnloadMud : MonoBehaviour
{
    public GameObject BucketMud;
    public GameObject OutMud;
    public GameObject BucketCollider;
    public GameObject OutCollider;
    public Image pnImage;
    public Text EmptyBucketTxt;
    public ParticleSystem Dust;


    // Start is called before the first frame update
    void Start()
    {
        Dust.Stop();
        OutMud.SetActive(false);
        OutCollider.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            BucketMud.SetActive(true);
            EmptyBucketTxt.gameObject.SetActive(true);
            pnImage.gameObject.SetActive(true);
            EmptyBucketTxt.text = "Bucket is full empty it in directed place Thanks!";
            // Turning off this collider makes the fill happen only once.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            BucketCollider.GetComponent<BoxCollider>().enabled = false;

            BucketMud.GetComponent<MeshRenderer>().enabled = true;
            OutCollider.SetActive(true);
            // After 4 seconds, textoff hides only the panel image; the text object stays active.
            Invoke("textoff", 4.0f);
        }

    }
    void textoff()
    {
        pnImage.gameObject.SetActive(false);

    }

}

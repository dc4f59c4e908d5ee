/*
 * Plays the dump effect when a BucketMud-tagged object hits this marker. It turns on the bucket
 * collider and otherCube, plays dust for 2.5 seconds, triggers the bucket animation, hides the
 * carried mud and shows the pile. Turning off its own renderer and collider makes it fire only
 * once.
 */
using UnityEngine;

public class OutMudColl : MonoBehaviour
{
    public GameObject OutMud;
    public GameObject BucketMud;
    public ParticleSystem Dust;
    public GameObject Bucket;
    public Animator BucketAnim;
    public GameObject BucketCollider;
    public GameObject otherCube;

    // Start is called before the first frame update
    void Start()
    {
        otherCube.SetActive(false);
        Dust.Stop();
        // Caches the Animator from Bucket; StartMove is set on it when the dump happens.
        BucketAnim = Bucket.GetComponent<Animator>();
        OutMud.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "BucketMud")
        {
            otherCube.SetActive(true);
            BucketCollider.GetComponent<BoxCollider>().enabled = true;
            Dust.Play();
            // DustOff is found by name, so renaming that method stops the dust from ending, with
            // no error.
            Invoke("DustOff", 2.5f);
            gameObject.GetComponent<MeshRenderer>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            BucketAnim.SetTrigger("StartMove");
            BucketMud.GetComponent<MeshRenderer>().enabled = false;
            OutMud.SetActive(true);

        }

    }
    void DustOff()
    {
        Dust.Stop();

    }
   
}

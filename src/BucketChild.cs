/*
 * Drives a mud-unloading sequence through the static MissionStatement.Count. Mud that touches the
 * bucket becomes its child. When the mud is carried into an "UnLoad" trigger, it hides, plays dust
 * and the blade animation, shows the inner mud and advances the count. MudCollider enables only
 * the outside collider and arrow whose index equals the count, so the targets are taken one at a
 * time. At a count of 9 a top camera animates, and 4.5 seconds later the count is reset and the
 * level completes.
 */
using UnityEngine;

public class BucketChild : MonoBehaviour
{
    public GameObject InnerMud;
    public GameObject Blade;
    public Animator BladeAnim;
    GameManager gameManager;
    public GameObject TopCam;
    public Animator TopCamAnim;
    public ParticleSystem Dust;
    public Collider  unloadCube;
    public Collider[] MudOutSide;
    public GameObject[] Arrows;
    // Start is called before the first frame update
    void Start()
    {
        // The count is static and survives scene loads, so it is zeroed at startup.
        MissionStatement.Count = 0;
        TopCam.SetActive(false);
        unloadCube.enabled = false;
        Dust.Stop();
        TopCamAnim = TopCam.GetComponent<Animator>();
        gameManager = FindObjectOfType<GameManager>();
        InnerMud.SetActive(false);

        BladeAnim = Blade.GetComponent<Animator>();
        // Arrows must be at least as long as MudOutSide, since both are indexed together.
        MudCollider();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "bucket")
        {
            unloadCube.enabled = true;
            // Parenting makes the mud follow the bucket until it reaches the unload area.
            gameObject.transform.SetParent(col.gameObject.transform);
        }
        else if (col.tag == "UnLoad")
        {
            unloadCube.enabled = false;
            Dust.Play();
            MissionStatement.Count++;
            Debug.Log("MissionStatement.Count " + MissionStatement.Count);
            gameObject.GetComponent<MeshRenderer>().enabled = false;
            InnerMud.SetActive(true);
            BladeAnim.SetTrigger("StartMove");
            MudCollider();
        }
        // This check runs on every trigger entry, so the ninth unload (count 8 to 9) starts the
        // finish.
        if(MissionStatement.Count == 9)
        {
            TopCam.SetActive(true);
            TopCamAnim.SetTrigger("StartMove");
            Invoke("LevelCompleteFun", 4.5f);
        }
    }
    private void OnTriggerExit(Collider col)
    {
        if (col.tag == "UnLoad")
        {
            Dust.Stop();
        }
    }

    void LevelCompleteFun()
    {
        MissionStatement.Count = 0;
        gameManager.LevelComplete();
    }
    void MudCollider()
    {
        for (int i = 0; i < MudOutSide.Length; i++)
        {
            if (i == MissionStatement.Count)
            {
                MudOutSide[i].enabled = true;
                Arrows[i].SetActive(true);
            }
            else
            {
                MudOutSide[i].enabled = false;
                Arrows[i].SetActive(false);
            }
        }
    }
}

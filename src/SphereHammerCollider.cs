/*
 * Tracks hammering progress through the static Hammer.HammerCount. ColliderOn enables only the
 * arrow and sphere collider whose index equals the count, so spheres are struck in order. A
 * "Hammer" trigger hides this sphere, shows Joint, advances the count and moves the highlight on.
 * At 10 the top camera animates, and 4.5 seconds later the count is reset and the level completes.
 */
using UnityEngine;

public class SphereHammerCollider : MonoBehaviour
{
    public GameObject Joint;
    public GameObject TopCam;
    public Animator CamAnim;
    GameManager gameManager;
    public GameObject[] Arrows;
    public GameObject[] Sphere;
    // Start is called before the first frame update
    void Start()
    {
        ColliderOn();
        gameManager = FindObjectOfType<GameManager>();
        // TopCam is switched on before its Animator is fetched and off again afterwards, so it
        // starts hidden.
        TopCam.SetActive(true);
        CamAnim = TopCam.GetComponent<Animator>();
        TopCam.SetActive(false);
        Joint.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Hammer")
        {
            gameObject.GetComponent<SphereCollider>().enabled = false;
            gameObject.GetComponent<MeshRenderer>().enabled = false;
            Joint.SetActive(true);
            Hammer.HammerCount++;
            ColliderOn();
            // The tenth hit (count 9 to 10) ends the sequence.
            if (Hammer.HammerCount == 10)
            {
                TopCam.SetActive(true);
                CamAnim.SetTrigger("StartMove");
                Invoke("LevelCompleteFun", 4.5f);
            }
        }
    }

    void LevelCompleteFun()
    {
        Hammer.HammerCount = 0;
        gameManager.LevelComplete();
    }

    /// <summary>
    /// When the count is past the end of an array, every entry in it is switched off.
    /// </summary>
    void ColliderOn()
    {
        for (int i = 0; i < Arrows.Length; i++)
        {
            if (i == Hammer.HammerCount)
            {
                Arrows[i].SetActive(true);
            }
            else
            {
                Arrows[i].SetActive(false);
            }
        }

        for (int i = 0; i < Sphere.Length; i++)
        {
            if (i == Hammer.HammerCount)
            {
                Sphere[i].GetComponent<SphereCollider>().enabled = true;
            }
            else
            {
                Sphere[i].GetComponent<SphereCollider>().enabled = false;
            }
        }
    }
}

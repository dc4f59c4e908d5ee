using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts sand pieces pushed into this zone and shows progress on a fill bar.
/// </summary>
public class MudPavedSc : MonoBehaviour
{
    public Image FillImage;
    public Image Inner;
    GameManager gameManager;
    public GameObject TopCam;
    public Animator TopCamAnim;
    public GameObject BuldozerCam;
    public GameObject[] Soil;
    public GameObject PlanSand;


    // Start is called before the first frame update
    void Start()
    {
        BuldozerControll.MudCount = 0;
        PlanSand.SetActive(true);
        // The camera is switched on briefly so its Animator can be fetched, then hidden again.
        TopCam.SetActive(true);
        TopCamAnim = TopCam.GetComponent<Animator>();
        TopCam.SetActive(false);
        gameManager = FindObjectOfType<GameManager>();
        FillImage.gameObject.SetActive(false);
    }
       
    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Sand")
        {
            FillImage.gameObject.SetActive(true);
            // Each sand piece entering adds one; the same piece re-entering counts again.
            BuldozerControll.MudCount++;
            // The bar is full at 80 pieces, e.g. 20 pieces gives 0.25; beyond 80 the fill is
            // clamped at 1.
            Inner.fillAmount = BuldozerControll.MudCount / 80f;
            // A full bar plays the top camera sweep before completion, as the end zone does.
            if (BuldozerControll.MudCount == 80)
            {
                TopCam.SetActive(true);
                TopCamAnim.SetTrigger("StartMove");
                BuldozerCam.SetActive(false);
                Invoke("LevelCompleteFun", 4.5f);
            }
        }
    }
    void LevelCompleteFun()
    {
        BuldozerControll.MudCount = 0;
        gameManager.LevelComplete();
    }



}

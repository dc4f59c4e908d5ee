/*
 * Handles one wall piece in the crane level. A Hook contact parents the piece to the hook so it
 * travels with it. A Dummy contact counts the piece as placed in WallTriggerLev6.CountDeActive and
 * hides it. Placements 3, 6 and 9 show the crane shift button, and the eleventh schedules level
 * completion.
 */
using UnityEngine;
using UnityEngine.UI;

public class HookChildLev6 : MonoBehaviour
{
    public Animator CamAnim;
    public GameObject CameraObj;
    public GameManager MyMethod;
    public static int count;
    public Button CraneShiftBtn;

    // Start is called before the first frame update
    void Start()
    {
        CraneShiftBtn.gameObject.SetActive(false);
        MyMethod = FindObjectOfType<GameManager>();
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void OnTriggerEnter(Collider col)
    {

        if (col.gameObject.tag == "Hook")
        {
            Debug.Log("Wall Collider Working");
            // Parenting without a world-position argument keeps the piece's current world pose.
            gameObject.transform.SetParent(col.gameObject.transform);

        }

        if (col.gameObject.tag == "Dummy")
        {
            WallTriggerLev6.CountDeActive = WallTriggerLev6.CountDeActive + 1;
            gameObject.SetActive(false);
            Debug.Log("Count Deactive  :" + WallTriggerLev6.CountDeActive);
            // Counts without a case of their own, such as 1 or 10, leave the button as it is.
            switch (WallTriggerLev6.CountDeActive)
            {
                case 10:
                    break;
                case 3:
                    CraneShiftBtn.gameObject.SetActive(true);
                    break;
                case 6:
                    CraneShiftBtn.gameObject.SetActive(true);
                    break;
                case 9:
                    CraneShiftBtn.gameObject.SetActive(true);
                    break;
                case 11:
                    Invoke("LevelCompleteInner", 2.5f);
                    break;
            }
        }

       
    }
    public void LevelCompleteInner()
    {
        // Static fields keep their values across scene loads, so all three crane-level counters
        // return to zero before the level finishes.
        WallTriggerLev6.Cranecount = 0;
        WallTriggerLev6.CountDeActive = 0;
        count = 0;
        MyMethod.LevelComplete();
    }

    public void CranBtnOff()
    {
        CraneShiftBtn.gameObject.SetActive(false);
    }
}

/*
 * On start, enables character controls and cranes, disables driving controls, shows the hammer
 * button and caches the Human's Animator. HammerFun fires that Animator's "StartHammer" trigger.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Hammer : MonoBehaviour
{
    public GameObject Human;
    public Animator HumAnim;
    /// <summary>
    /// Static hit count that SphereHammerCollider increments and resets.
    /// </summary>
    public static int HammerCount;
    public Button HammerBtn;
    public GameObject CranesOn;
    public GameObject DrivingControlls;
    public GameObject CharacterCntrl;
    // Start is called before the first frame update
    void Start()
    {
        CharacterCntrl.SetActive(true);
        DrivingControlls.SetActive(false);
        CranesOn.SetActive(true);
        HammerBtn.gameObject.SetActive(true);
        HumAnim = Human.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void HammerFun()
    {
        HumAnim.SetTrigger("StartHammer");
    }
}

/*
 * Lets the player hand control from one tower crane to the next. The shared
 * WallTriggerLev6.Cranecount picks which crane has its CranController turned on and which camera
 * is active. CranBtnOff moves that index forward behind a short fade. Start resets the index to 0,
 * so the first crane starts out active.
 */
using UnityEngine;
using UnityEngine.UI;

public class TowerCraneShifts : MonoBehaviour
{
    public GameObject[] Crans;
    public GameObject[] Cams;
    public Image Fadeimage;
    public Animator FadeAnim;
    public GameObject CrainContrl;
    public GameObject DrivingControll;
    public GameObject CranesOn;

    // Start is called before the first frame update
    void Start()
    {
        WallTriggerLev6.Cranecount = 0;
        CranesOn.SetActive(true);
        CrainContrl.SetActive(true);
        DrivingControll.SetActive(false);
        Fadeimage.gameObject.SetActive(true);
        // The image is active only while its Animator is fetched, then hidden until a crane shift.
        FadeAnim = Fadeimage.GetComponent<Animator>();
         Fadeimage.gameObject.SetActive(false);
        OnOffFun();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void FadeOff()
    {
        Fadeimage.gameObject.SetActive(false);
    }

    void OnOffFun()
    {
        for (int i = 0; i < Crans.Length; i++)
        {
                
            // Cams is indexed with the same i, so it needs at least as many entries as Crans.
            if (i == WallTriggerLev6.Cranecount)
            {
                Crans[i].GetComponent<CranController>().enabled = true;
                Cams[i].SetActive(true);
            }
            else
            {
                Crans[i].GetComponent<CranController>().enabled = false;
                Cams[i].SetActive(false);
            }


        }
    }

    public void CranBtnOff()
    {
        // Example: the count goes from 0 to 1, so the second crane and its camera take over; past
        // the last crane, every crane is turned off.
        WallTriggerLev6.Cranecount = WallTriggerLev6.Cranecount + 1;
        Fadeimage.gameObject.SetActive(true);
        FadeAnim.SetTrigger("StartMove");
        // Hides the fade image after 2.15 seconds, once the animation has covered the switch.
        Invoke("FadeOff", 2.15f);
        OnOffFun();
       

    }




}

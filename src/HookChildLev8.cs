/*
 * Tracks one piece in the level-8 task: a Hook trigger parents the piece to the hook and swaps the
 * guide arrows, and a Dummy trigger hides the piece and raises WallTriggerLev8.CountDeActive.
 */
using UnityEngine;

public class HookChildLev8 : MonoBehaviour
{
    public GameManager MyMethod;
    public GameObject Arrow1;
    public GameObject Arrow2;
    // Use this for initialization
    void Start()
    {
        Arrow1.SetActive(true);
        Arrow2.SetActive(false);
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
            Arrow1.SetActive(false);
            Arrow2.SetActive(true);
            Debug.Log("Wall Collider Working");
            gameObject.transform.SetParent(col.gameObject.transform);
        }
        if (col.gameObject.tag == "Dummy")
        {
            Arrow1.SetActive(true);
            Arrow2.SetActive(false);
            WallTriggerLev8.CountDeActive++;
            gameObject.SetActive(false);
            Debug.Log("Count Deactive  :" + WallTriggerLev8.CountDeActive);
            // The ninth piece ends the level after 1.5 seconds; LevelCompleteInner zeroes both
            // shared counters first, since static values persist past this scene.
            if (WallTriggerLev8.CountDeActive == 9)
            {
                this.Invoke("LevelCompleteInner", 1.5f);
            }
        }
    }

    public void LevelCompleteInner()
    {
        WallTriggerLev8.CountDeActive = 0;
        WallTriggerLev8.count = 0;
        MyMethod.LevelComplete();
    }



}

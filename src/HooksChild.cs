/*
 * Parents this object to any "Hook" trigger it enters and cycles camera views. Cameras_On steps
 * the static count 0, 1, 2, 3, 0 and enables only Cams[count], so from 3 the next call enables
 * Cams[0].
 */
using UnityEngine;
using UnityEngine.UI;
public class HooksChild : MonoBehaviour
{
    public GameObject[] Cams;
    /// <summary>
    /// Static, so LevelComplete resets it to 0 before the next level.
    /// </summary>
    public static int count;
    public Button CamBtn;
    // Start is called before the first frame update
    void Start()
    {
        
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
            gameObject.transform.SetParent(col.gameObject.transform);
        }
    }

    public void Cameras_On()
    {
        if (count < 3)
        {
            count += 1;
        }
        else if (count == 3)
        {
            count = 0;
        }

        for (int i = 0; i < Cams.Length; i++)
        {
            if (i == count)
            {
                Cams[i].SetActive(true);
            }
            else
            {
                Cams[i].SetActive(false);
            }
        }
    }
}

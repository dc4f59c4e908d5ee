using UnityEngine;
using UnityEngine.UI;
public class MissionStatement : MonoBehaviour
{
    public Image PnMission;
    public Text MissionText;
    /// <summary>
    /// Mud loads delivered; BucketChild increments it and resets it on completion.
    /// </summary>
    public static int Count;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider col)
    {
        if(col.tag == "Player")
        {
            // Disabling the collider limits the mission text to the first entry.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            PnMission.gameObject.SetActive(true);
            MissionText.text = "Drag the mud in dig area";
        }
    }
}

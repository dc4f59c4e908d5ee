using UnityEngine;

/// <summary>
/// Resets wall counters at scene start, since static fields survive reloads.
/// </summary>
public class StaticCounts : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        WallTriggerLev6.CountDeActive = 0;
        HookChildLev6.count = 0;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

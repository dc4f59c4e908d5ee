/*
 * Shows frames per second on fpsText, rounded up.
 */
using UnityEngine;
using UnityEngine.UI;

public class FpsShow : MonoBehaviour
{

    public Text fpsText;
    public float deltaTime = 0.0f;

    void Update()
    {
        // Moves a tenth of the way toward each new frame time, smoothing sudden jumps.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
        float fps = 1.0f / deltaTime;
        fpsText.text = "Fps :" + Mathf.Ceil(fps).ToString();
    }
}

using UnityEngine;

/// <summary>
/// Scrolls the track texture according to the vehicle's forward speed.
/// </summary>
public class ExcavatorBeltMoving : MonoBehaviour
{
    public RCC_CarControllerV3 rcc;
    public Rigidbody rccRB;
    public Renderer rend;

    public float scrollSpeed = 0.5f;

    // Start is called before the first frame update
    void Start()
    {
        rend = GetComponent<Renderer>();
      
    }

    // Update is called once per frame
    void Update()
    {
       
        // Offset is elapsed time multiplied by current velocity, not an accumulated distance, so
        // it jumps when speed changes.
        float offset = Time.time * rccRB.velocity.z;
        // Accessing material creates a per-renderer instance.
        rend.material.SetTextureOffset("_MainTex", new Vector2(offset, 0));

    }
}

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
    float offset;

    // Start is called before the first frame update
    void Start()
    {
        rend = GetComponent<Renderer>();
      
    }

    // Update is called once per frame
    void Update()
    {
       
        // Offset is the accumulated distance, so it scrolls smoothly as the speed changes.
        offset += Time.deltaTime * rccRB.velocity.z;
        // Accessing material creates a per-renderer instance.
        rend.material.SetTextureOffset("_MainTex", new Vector2(offset, 0));

    }
}

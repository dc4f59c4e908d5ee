using UnityEngine;

/// <summary>
/// Reads the crane-control axes each physics step: turns the jib, runs the trolley along it and
/// moves the hook down and up, each inside the limits set here.
/// </summary>
public class CranController : MonoBehaviour
{
    public Transform Jib;
    public Transform Trolley;
    public Transform Hook;
    public float speed = 2;
    [Header("Trolley Limits (local x)")]
    public float TrolleyMin;
    public float TrolleyMax;
    [Header("Hook Limits (local y)")]
    public float HookMin;
    public float HookMax;
    [Header("Crane Controll States")]
    public int JibRightLeftState;
    public int TrolleyState;
    public int HookUpDownState;

    void FixedUpdate()
    {
        // As on the excavator, only full deflection moves a part.
        JibRightLeftState = (int)ControlFreak2.CF2Input.GetAxis("CRL");
        TrolleyState = (int)ControlFreak2.CF2Input.GetAxis("BOUD");
        HookUpDownState = (int)ControlFreak2.CF2Input.GetAxis("DUD");

        Jib.Rotate(new Vector3(0, 15 * JibRightLeftState * Time.deltaTime, 0));

        Vector3 trolley = Trolley.localPosition;
        trolley.x = Mathf.Clamp(trolley.x + TrolleyState * speed * Time.deltaTime, TrolleyMin, TrolleyMax);
        Trolley.localPosition = trolley;

        Vector3 hook = Hook.localPosition;
        hook.y = Mathf.Clamp(hook.y + HookUpDownState * speed * Time.deltaTime, HookMin, HookMax);
        Hook.localPosition = hook;
    }
}

/*
 * Drives a bulldozer's arm and blade from the ControlFreak2 axis "BUD". Each frame it reads both
 * local z angles, then raises or lowers the arm at a rate set by speed, and turns the blade too
 * only in part of the arm's range. BladeLocation is moved to the blade's position every frame
 * first.
 */
using UnityEngine;

public class BuldozerControll : MonoBehaviour
{
    public Transform BuldozerArm;
    public Transform BuldozerBlade;
    Vector3 BuldozerArmRotation;
    Vector3 BuldozerBladeRotation;
    float BuldozerArmAngle;
    float BuldozerBladeAngle;
    public int BuldozerUpDownState;
    public float speed;
    public Transform BladeLocation;
    public static int MudCount = 0;

    // Use this for initialization
    void Start()
    {
        // Rates per second, scaled by each frame's time in Update; the blade rate is over three
        // times the arm rate, so the blade turns faster.
        BuldozerArmRotation = new Vector3(0, 0, 1.5f * speed);
        BuldozerBladeRotation = new Vector3(0, 0, 5 * speed);
    }

    // Update is called once per frame
    void Update()
    {
        if (BuldozerBlade && BladeLocation)
        {
            BladeLocation.transform.position = BuldozerBlade.transform.position;
        }
        BuldozerArmAngle = BuldozerArm.localEulerAngles.z;
        BuldozerBladeAngle = BuldozerBlade.localEulerAngles.z;
        // The cast truncates toward zero, so only a full axis value of 1 or -1 moves anything; for
        // example 0.9 becomes 0 and nothing turns.
        BuldozerUpDownState = (int)ControlFreak2.CF2Input.GetAxis("BUD");
        #region[Down Arrow]
        if (BuldozerUpDownState == 1)
        {
            // The arm moves only inside this band, so it stops once its angle leaves it; the Up
            // case below uses a band one degree higher, 3 to 56.
            if (BuldozerArmAngle > 2f && BuldozerArmAngle < 55f)
            {
                if (BuldozerArmAngle > 30)
                {
                    BuldozerBlade.transform.localEulerAngles += BuldozerBladeRotation * Time.deltaTime;
                }
                Debug.Log("Case 1");
                BuldozerArm.transform.localEulerAngles += BuldozerArmRotation * Time.deltaTime;
            }
        }
        #endregion

        #region[Up Arrow]
        if (BuldozerUpDownState == -1)
        {
            if (BuldozerArmAngle > 3f && BuldozerArmAngle < 56f)
            {
                if (BuldozerArmAngle < 28)
                {
                    BuldozerBlade.transform.localEulerAngles -= BuldozerBladeRotation * Time.deltaTime;
                }
                Debug.Log("-1 case" + BuldozerArmAngle);
                BuldozerArm.transform.localEulerAngles -= BuldozerArmRotation * Time.deltaTime;
            }
        }
        #endregion
    }
}

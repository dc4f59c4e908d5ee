/*
 * Drives the excavator's four moving parts from ControlFreak2 axes and holds counters shared by
 * the digging scripts. Each FixedUpdate reads four axes and truncates them to whole numbers. It
 * then turns the cab about Y, and the bucket, dipper and boom about their local Z, each only
 * inside a fixed angle window. The public button methods only rewrite the private move flags.
 * MudCountInner, MudCountOuter and CountStop are read and written by BucketCollider, BucketMud,
 * ExcavaterBucketSc, OutMudOnSc and the level-complete scripts, and Start resets some of them for
 * a new run.
 */
using UnityEngine;

public class Excavator_Controller : MonoBehaviour {

    /// <summary>
    /// The number of sand pieces scooped so far; other scripts use it as the index of the active
    /// piece and compare it with CountStop.
    /// </summary>
    public   static int MudCountInner = 0;
    /// <summary>
    /// The index of the dump pile that BucketMud shows; LevComplete4 resets it to 0.
    /// </summary>
    public static int MudCountOuter;

    /// <summary>
    /// The scoop total that must be reached before the bucket fills; BucketMud raises it by 4 after
    /// each unload.
    /// </summary>
    public static int CountStop;


    bool cabMoveLeft;
    bool cabMoveRight;
    bool bucketMoveUp;
    bool bucketMoveDown;
    bool dipperMoveDown;
    bool dipperMoveUp;
    bool boomMoveUp;
    bool boomMoveDown;



    public GameObject cab;
    public GameObject bucket;
    public GameObject dipper;
    public GameObject boom;

    /// <summary>
    /// While this is true, FixedUpdate looks the parts up by tag again on every step.
    /// </summary>
    public static bool check8;
    public static int count;
    [Header("Excavater Controll States")]
    public int BucketUpDownState;
    public int BoomUPDownState;
    public int DipperUpDownState;
    public int CabRightLeftState;
    // Use this for initialization
    void Start () 
    {
        // Static fields keep their values across scene loads, so they are reset here for each run.
        CountStop = 4;
        count = 0;
        MudCountInner = 0;
        check8 = true;
    }
    // Update is called once per frame
    void FixedUpdate ()
    {
        // The cast truncates toward zero, so 0.9 and -0.9 both become 0; only a full ±1 deflection
        // selects a case below.
        CabRightLeftState = (int)ControlFreak2.CF2Input.GetAxis("CRL");
        BucketUpDownState = (int)ControlFreak2.CF2Input.GetAxis("BUUD");
        DipperUpDownState = (int)ControlFreak2.CF2Input.GetAxis("DUD");
        BoomUPDownState = (int)ControlFreak2.CF2Input.GetAxis("BOUD");
        



        // FindWithTag replaces the inspector assignments with the first active object carrying
        // each tag; if a tag is not found the field becomes null, and the Rotate calls below
        // throw.
        if (check8)
        {
            cab = GameObject.FindWithTag("cab");
            bucket = GameObject.FindWithTag("bucket");
            dipper = GameObject.FindWithTag("dipper");
            boom = GameObject.FindWithTag("boom");

        }
        switch (CabRightLeftState)
        {
            case 1:
                // The cab turns at 15 degrees per second; in FixedUpdate, Time.deltaTime is the
                // fixed step, so a 0.02 s step gives 0.3 degrees per call.
                cab.transform.Rotate(new Vector3(0, 15 * Time.deltaTime, 0));
                break;

            case -1:
                cab.transform.Rotate(new Vector3(0, -15 * Time.deltaTime, 0));
                break;

        }
        switch (BucketUpDownState)
        {
            case 1:
                // Raising works only while z is strictly between 223 and 300; for example, z of
                // 250 with a 0.02 s step rises by 0.5 degrees. Past 300 the bucket stops, but
                // lowering can still bring it back.
                if (bucket.transform.localEulerAngles.z > 223)
                {
                    if (bucket.transform.localEulerAngles.z < 300)
                    {

                        bucket.transform.Rotate(new Vector3(0, 0, 25 * Time.deltaTime));
                    }

                }
                break;

            case -1:
                // The lowering window is 224 to 301, shifted one degree from the raise window, so
                // a bucket stopped just past either limit can still move back the other way.
                if (bucket.transform.localEulerAngles.z < 301)
                {
                    if (bucket.transform.localEulerAngles.z > 224)
                    {

                        bucket.transform.Rotate(new Vector3(0, 0, -25 * Time.deltaTime));
                    }

                }
                break;
        }


        switch (DipperUpDownState)
        {
            case 1:
                // localEulerAngles.z lies in [0, 360), so this outer test fails only above 359;
                // raising needs z between 299 and 359 inclusive.
                if (dipper.transform.localEulerAngles.z <= 359)
                {
                    if (dipper.transform.localEulerAngles.z >= 299)
                    {
                        dipper.transform.Rotate(new Vector3(0, 0, 15 * Time.deltaTime));
                    }

                }
                break;

            case -1:
                Debug.Log("Dipper Case -1  " + dipper.transform.localEulerAngles.z);
                // Lowering needs z strictly above 300, so a dipper at 299.5 can be raised but not
                // lowered.
                if (dipper.transform.localEulerAngles.z > 300)
                {
                    if (dipper.transform.localEulerAngles.z < 360)
                    {
                        dipper.transform.Rotate(new Vector3(0, 0, -15 * Time.deltaTime));
                    }

                }
                break;
        }
        switch (BoomUPDownState)
        {
            case 1:
                // The boom raises only when z is strictly between 1 and 20 and lowers only when it
                // is strictly between 2 and 21, so each stop leaves one degree to reverse out.
                if (boom.transform.localEulerAngles.z > 1)
                {
                    if (boom.transform.localEulerAngles.z < 20)
                    {
                        boom.transform.Rotate(new Vector3(0, 0, 15 * Time.deltaTime));
                    }
                }
                if (boom.transform.localEulerAngles.z < 0)
                {


                }
                break;

            case -1:
                if (boom.transform.localEulerAngles.z < 21)
                {
                    if (boom.transform.localEulerAngles.z > 2)
                    {
                        boom.transform.Rotate(new Vector3(0, 0, -15 * Time.deltaTime));

                    }

                }
                break;
        }

    }

    /// <summary>
    /// Button handlers only set the move flags, which FixedUpdate does not read; motion comes
    /// solely from the axes.
    /// </summary>
    public void cab_move_left()
    {
        cabMoveLeft = true;
        cabMoveRight = false;
        bucketMoveUp = false;
        bucketMoveDown = false;
        dipperMoveDown = false;
        dipperMoveUp = false;
        boomMoveUp = false;
        boomMoveDown = false;
    }

    /// <summary>
    /// Clears every flag except dipperMoveDown, which keeps its current value.
    /// </summary>
    public void cab_move_up()
    {
        cabMoveLeft = false;
        cabMoveRight = false;
        bucketMoveUp = false;
        bucketMoveDown = false;
        dipperMoveUp = false;
        boomMoveUp = false;
        boomMoveDown = false;

    }

    public void cab_move_Right()
    {
        cabMoveLeft = false;
        cabMoveRight = true;
        bucketMoveUp = false;
        bucketMoveDown = false;
        dipperMoveDown = false;
        dipperMoveUp = false;
        boomMoveDown = false;
        boomMoveUp = false;
    }

    /// <summary>
    /// Clears every move flag.
    /// </summary>
    public void cab_move_up1()
    {
        cabMoveLeft = false;
        cabMoveRight = false;
        bucketMoveUp = false;
        bucketMoveDown = false;
        dipperMoveDown = false;
        dipperMoveUp = false;
        boomMoveUp = false;
        boomMoveDown = false;
    }

    public void Bucket_Move_Up()
    {
        cabMoveLeft = false;
        cabMoveRight = false;
        bucketMoveUp = true;
        bucketMoveDown = false;
        dipperMoveDown = false;
        dipperMoveUp = false;
        boomMoveUp = false;
        boomMoveDown = false;
    }

    /// <summary>
    /// Clears every move flag, the same as cab_move_up1.
    /// </summary>
    public void bucket_up()
    {
        cabMoveLeft = false;
        cabMoveRight = false;
        bucketMoveUp = false;
        bucketMoveDown = false;
        dipperMoveDown = false;
        dipperMoveUp = false;
        boomMoveUp = false;
        boomMoveDown = false;
    }

    public void Bucket_Move_Down()
    {
        cabMoveLeft = false;
        cabMoveRight = false;
        bucketMoveUp = false;
        bucketMoveDown = true;
        dipperMoveDown = false;
        dipperMoveUp = false;
        boomMoveUp = false;
        boomMoveDown = false;
    }
    public void Dipper_Move_Down()
    {
        cabMoveLeft = false;
        cabMoveRight = false;
        bucketMoveUp = false;
        bucketMoveDown = false;
        dipperMoveDown = true;
        dipperMoveUp = false;
        boomMoveUp = false;
        boomMoveDown = false;
    }

    public void Dipper_Move_Up()
    {
        cabMoveLeft = false;
        cabMoveRight = false;
        bucketMoveUp = false;
        bucketMoveDown = false;
        dipperMoveDown = false;
        dipperMoveUp = true;
        boomMoveUp = false;
        boomMoveDown = false;
    }

    public void Boom_Move_Up()
    {
        cabMoveLeft = false;
        cabMoveRight = false;
        bucketMoveUp = false;
        bucketMoveDown = false;
        dipperMoveDown = false;
        dipperMoveUp = false;
        boomMoveUp = true;
        boomMoveDown = false;
    }

    public void Boom_Move_Down()
    {
        cabMoveLeft = false;
        cabMoveRight = false;
        bucketMoveUp = false;
        bucketMoveDown = false;
        dipperMoveDown = false;
        dipperMoveUp = false;
        boomMoveUp = false;
        boomMoveDown = true;
    }
}

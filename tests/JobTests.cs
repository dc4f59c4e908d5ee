/*
 * Drives the game's own scripts through scenario tests, each building a small level or scene with
 * the GameTest helpers and then stepping the engine with Engine.Frame and Engine.Run. Input
 * arrives through CF2Input axes and collisions through Touch, and the asserts read panel
 * visibility, scene names, transforms, texts and static counters. Objects are created inside the
 * Play builder lambda and captured in locals, so they can only be used once Play has returned.
 * Several tests preset a static counter before Play, and their asserts then show whether the
 * level's start resets it. Most level tests end with Completes, which pins the completion delay to
 * a 0.2-second window.
 */
using System.Linq;
using ControlFreak2;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Program;

/// <summary>
/// One short test for each job of shared/JOBS.md, through the game's own scripts.
/// </summary>
public class JobTests : GameTest
{
    /// <summary>
    /// Running 2.9 s and then 0.2 s more means the switch to MainMenu must fall between 2.9 and 3.1
    /// seconds after the splash loads. The menu must then open with its start panel shown and its
    /// level list hidden.
    /// </summary>
    [Fact]
    public void J1_SplashShowsThreeSecondsThenTheMenuOnItsStartDialog()
    {
        AddScenes();
        Engine.LoadScene("Splash");
        Engine.Run(2.9f);
        Assert.Equal("Splash", Engine.Scene);
        Engine.Run(0.2f);
        Assert.Equal("MainMenu", Engine.Scene);
        Assert.True(Find<LevelSelection>().pnStart.activeSelf);
        Assert.False(Find<LevelSelection>().pnLevels.activeSelf);
    }

    /// <summary>
    /// With LevelUnlock at 2 and three empty levels, the first two level buttons must be
    /// interactable and the third not. Asking for level 3 leaves the scene on MainMenu after a
    /// frame, while level 2 moves to LoadingScene and records 2 as the chosen level.
    /// </summary>
    [Fact]
    public void J2_PlayListsTheLevelsAndOnlyAnUnlockedOneLoads()
    {
        Preferences.Instance.LevelUnlock = 2;
        AddScenes(l => { }, l => { }, l => { });
        LevelSelection.startDialog();
        Engine.LoadScene("MainMenu");
        Engine.Frame(0.02f);
        LevelSelection menu = Find<LevelSelection>();
        menu.btn_Play();
        Assert.False(menu.pnStart.activeSelf);
        Assert.True(menu.pnLevels.activeSelf);
        Assert.Equal(new[] { true, true, false }, menu.levelButtons.Select(b => b.interactable));
        menu.btn_Level(3);
        // The frame after each button press lets any requested scene load happen before
        // Engine.Scene is read.
        Engine.Frame(0.02f);
        Assert.Equal("MainMenu", Engine.Scene);
        menu.btn_Level(2);
        Engine.Frame(0.02f);
        Assert.Equal("LoadingScene", Engine.Scene);
        Assert.Equal(2, Preferences.Instance.Level);
    }

    /// <summary>
    /// The asserts fix the bar's timing: two ninths filled at 1.1 s, and completely full at 8.9 s
    /// while the scene is still LoadingScene. GamePlay must be loaded, with the black overlay
    /// shown, by 9.3 s. The 4-digit precision on the first check allows for float error in the
    /// ninth steps.
    /// </summary>
    [Fact]
    public void J3_TheBarGrowsANinthASecondAndGamePlayOpensOnceItIsFull()
    {
        AddScenes(l => { });
        Engine.LoadScene("LoadingScene");
        LoadingScene loading = Find<LoadingScene>();
        Engine.Run(1.1f);
        Assert.Equal(2 / 9f, loading.LoadingBar.fillAmount, 4);
        Engine.Run(7.8f);
        Assert.Equal(1, loading.LoadingBar.fillAmount);
        Assert.Equal("LoadingScene", Engine.Scene);
        Engine.Run(0.4f);
        Assert.True(loading.BlackLoading.gameObject.activeSelf);
        Assert.Equal("GamePlay", Engine.Scene);
    }

    /// <summary>
    /// Level 2 is chosen and time and sound are left stopped beforehand. The asserts then show that
    /// starting GamePlay activates only the second of three levels, puts timeScale back to 1,
    /// unpauses the listener, starts the game audio and fires the fade's Start trigger twice. The
    /// fade object must be gone within half a second.
    /// </summary>
    [Fact]
    public void J4_OnlyTheChosenLevelStartsWithTimeSoundAndFadeReset()
    {
        Preferences.Instance.Level = 2;
        Time.timeScale = 0;
        AudioListener.pause = true;
        GameManager game = Play(l => { }, l => { }, l => { });
        Assert.Equal(new[] { false, true, false }, Find<LevelManager>().Levels.Select(l => l.activeSelf));
        Assert.Equal(1, Time.timeScale);
        Assert.False(AudioListener.pause);
        Assert.True(game.GamesAudio.isPlaying);
        Assert.Equal(new[] { "Start", "Start" }, game.FadeAnim.triggers);
        Engine.Run(0.5f);
        Assert.False(game.Fade.gameObject.activeSelf);
    }

    /// <summary>
    /// After a second of running, the fade overlay and pause panel must still be shown and the
    /// gameplay panel hidden. Resuming must set timeScale to 1 and swap the two panels back.
    /// </summary>
    [Fact]
    public void J5_PauseStopsTimeAndResumeRestoresIt()
    {
        GameManager game = Play(l => { });
        game.btn_pause();
        Engine.Run(1);
        Assert.True(game.Fade.gameObject.activeSelf);
        Assert.True(game.pnPause.activeSelf);
        Assert.False(game.pnGamePlay.activeSelf);
        game.btn_resume();
        Assert.Equal(1, Time.timeScale);
        Assert.False(game.pnPause.activeSelf);
        Assert.True(game.pnGamePlay.activeSelf);
    }

    /// <summary>
    /// Completing level 1 of two raises LevelUnlock to 2 and shows Next, and Next goes to
    /// LoadingScene. Completing the second, last level hides Next, and Replay reloads it with Level
    /// still 2.
    /// </summary>
    [Fact]
    public void J6_BeatingALevelUnlocksTheNextThatNextReplayAndMainMenuOpen()
    {
        GameManager game = Play(l => { }, l => { });
        game.LevelComplete();
        Engine.Frame(0.02f);
        Assert.Equal(2, Preferences.Instance.LevelUnlock);
        Assert.True(game.nextButton.activeSelf);
        game.btn_Next();
        Engine.Frame(0.02f);
        Assert.Equal("LoadingScene", Engine.Scene);
        // 9.5 s is past the 9.3 s by which J3 expects GamePlay to be open, so the second level
        // must be active by now.
        Engine.Run(9.5f);
        Assert.True(Find<LevelManager>().Levels[1].activeSelf);
        // The manager is looked up again after the new GamePlay load rather than reusing the
        // earlier reference.
        game = Find<GameManager>();
        game.LevelComplete();
        Engine.Frame(0.02f);
        Assert.False(game.nextButton.activeSelf);
        game.btn_Replay();
        Engine.Frame(0.02f);
        Assert.Equal("LoadingScene", Engine.Scene);
        Assert.Equal(2, Preferences.Instance.Level);

        // A fresh one-level game checks the way back from the pause panel. MainMenu must show the
        // please-wait panel by 0.4 s and reach the menu scene by 0.6 s, opening on the level list
        // rather than the start panel.
        game = Play(l => { });
        game.btn_pause();
        game.btn_MainMenu();
        Engine.Run(0.4f);
        Assert.True(game.pnPleaseWait.activeSelf);
        Engine.Run(0.2f);
        Assert.Equal("MainMenu", Engine.Scene);
        Assert.True(Find<LevelSelection>().pnLevels.activeSelf);
    }

    /// <summary>
    /// The rock touches the drop zone before LevelComplete is called, and the game-over panel must
    /// win: the gameplay and level-complete panels both stay hidden.
    /// </summary>
    [Fact]
    public void J7_AnythingInTheDropZoneEndsTheGameAndCompletionCannotFollow()
    {
        DropGameOver drop = null;
        GameObject rock = null;
        GameManager game = Play(l =>
        {
            drop = Obj<DropGameOver>("Drop", l);
            // Touch looks up a Collider on both objects, and Obj<DropGameOver> has none, so one is
            // added here.
            drop.gameObject.AddComponent<BoxCollider>();
            rock = Thing("Rock", l);
        });
        Touch(rock.transform, drop);
        game.LevelComplete();
        Engine.Frame(0.02f);
        Assert.True(game.pnGameOver.activeSelf);
        Assert.False(game.pnGamePlay.activeSelf);
        Assert.False(game.pnLevelComplete.activeSelf);
    }

    /// <summary>
    /// One second with each axis at 1 moves the cab's yaw 15°, the bucket from 250° to 275° (25° a
    /// second), and the dipper from 320° to 335° and the boom from 3° to 18° (15° a second each).
    /// Five more seconds would carry them far past, so 300.25, 359.15 and 20.15 are the upper
    /// stops. Ten seconds at −1 land on the lower stops, 223.75, 299.85 and 1.85, and a last second
    /// at +1 adds the same rates again: 248.75, 314.85 and 16.85.
    /// </summary>
    [Fact]
    public void J8_TheAxesTurnTheArmAtItsRatesOnlyInsideItsAngleBands()
    {
        Transform cab = null, bucket = null, dipper = null, boom = null;
        Play(l =>
        {
            Obj<Excavator_Controller>("Excavator", l);
            cab = Obj("Cab", l, "cab").transform;
            bucket = Obj("Bucket", l, "bucket").transform;
            bucket.localEulerAngles = new Vector3(0, 0, 250);
            dipper = Obj("Dipper", l, "dipper").transform;
            dipper.localEulerAngles = new Vector3(0, 0, 320);
            boom = Obj("Boom", l, "boom").transform;
            boom.localEulerAngles = new Vector3(0, 0, 3);
        });
        CF2Input.SetAxis("CRL", 1);
        Push(1, 1);
        Assert.Equal(15, cab.localEulerAngles.y, 2);
        Near(0.01f, new[] { 275, 335, 18f }, bucket, dipper, boom);
        Push(1, 5);
        Near(0.25f, new[] { 300.25f, 359.15f, 20.15f }, bucket, dipper, boom);
        Push(-1, 10);
        Near(0.25f, new[] { 223.75f, 299.85f, 1.85f }, bucket, dipper, boom);
        Push(1, 1);
        Near(1, new[] { 248.75f, 314.85f, 16.85f }, bucket, dipper, boom);
    }

    /// <summary>
    /// Sets the three arm axes together, so bucket, dipper and boom move the same way for the whole
    /// run. CRL stays as the caller set it, so the cab keeps turning as well.
    /// </summary>
    static void Push(float axis, float seconds)
    {
        CF2Input.SetAxis("BUUD", axis);
        CF2Input.SetAxis("DUD", axis);
        CF2Input.SetAxis("BOUD", axis);
        Engine.Run(seconds);
    }

    /// <summary>
    /// Compares each part's local z angle with the expected angle at the same index, within plus or
    /// minus tolerance. angles needs at least as many entries as parts.
    /// </summary>
    static void Near(float tolerance, float[] angles, params Transform[] parts)
    {
        for (int i = 0; i < parts.Length; i++)
        {
            Assert.InRange(parts[i].localEulerAngles.z, angles[i] - tolerance, angles[i] + tolerance);
        }
    }

    /// <summary>
    /// With speed 10 and BUD at 1, one 1-second frame takes the arm from 10° to 25° while the blade
    /// stays at 0°. Three more seconds stop the arm within 55–55.3° and tilt the blade to 80–85°.
    /// Four seconds at −1 then bring the arm down to its lower stop, near 2.7–3°.
    /// </summary>
    [Fact]
    public void J9_TheBladeArmMovesInsideItsBandAndTheBladeTiltsHigh()
    {
        BuldozerControll dozer = null;
        Play(l =>
        {
            dozer = Obj<BuldozerControll>("Buldozer", l);
            dozer.speed = 10;
            dozer.BuldozerArm = Obj("Arm", l).transform;
            dozer.BuldozerArm.localEulerAngles = new Vector3(0, 0, 10);
            dozer.BuldozerBlade = Obj("Blade", l).transform;
        });
        CF2Input.SetAxis("BUD", 1);
        Engine.Frame(1);
        Assert.Equal(25, dozer.BuldozerArm.localEulerAngles.z, 2);
        Assert.Equal(0, dozer.BuldozerBlade.localEulerAngles.z);
        Engine.Run(3);
        Assert.InRange(dozer.BuldozerArm.localEulerAngles.z, 55, 55.3f);
        Assert.InRange(dozer.BuldozerBlade.localEulerAngles.z, 80, 85);
        CF2Input.SetAxis("BUD", -1);
        Engine.Run(4);
        Assert.InRange(dozer.BuldozerArm.localEulerAngles.z, 2.7f, 3);
    }

    /// <summary>
    /// Both cranes get the same input, but only the enabled one may move. After 1 s the jib has
    /// turned 15°, the trolley has run 2 units out and the hook has dropped 2. Ten more seconds
    /// would reach 22 and −22, so trolley and hook must stop exactly at the TrolleyMax of 10 and
    /// the HookMin of −20 that the Crane helper sets, while the disabled crane stays at zero.
    /// </summary>
    [Fact]
    public void J10_TheCraneTurnsRunsAndLowersInsideItsLimitsOnlyWhenEnabled()
    {
        CranController crane = null, idle = null;
        Play(l =>
        {
            crane = Crane("Crane", l);
            idle = Crane("Idle", l);
            idle.enabled = false;
        });
        CF2Input.SetAxis("CRL", 1);
        CF2Input.SetAxis("BOUD", 1);
        CF2Input.SetAxis("DUD", -1);
        Engine.Run(1);
        Assert.Equal(15, crane.Jib.localEulerAngles.y, 2);
        Assert.Equal(2, crane.Trolley.localPosition.x, 2);
        Assert.Equal(-2, crane.Hook.localPosition.y, 2);
        Engine.Run(10);
        Assert.Equal(10, crane.Trolley.localPosition.x);
        Assert.Equal(-20, crane.Hook.localPosition.y);
        Assert.Equal(0, idle.Jib.localEulerAngles.y);
        Assert.Equal(0, idle.Trolley.localPosition.x);
    }

    /// <summary>
    /// Eleven pipe-tagged walls are placed one by one with whichever crane Cranecount names at that
    /// moment. The crane-shift button must appear after walls 2, 5 and 8, that is, after every
    /// third wall. At the end only the fourth crane and its camera are enabled, the fade's last
    /// trigger is StartMove, and completion follows 2.4–2.6 s later.
    /// </summary>
    [Fact]
    public void J11_ElevenWallsPlacedByTurnsOfFourCranesCompleteTheLevel()
    {
        TowerCraneShifts shifts = null;
        HookChildLev6[] walls = null;
        WallTriggerLev6 slot = null;
        // Left midway by an earlier run: the level's Start sets it back.
        WallTriggerLev6.Cranecount = 1;
        GameManager game = Play(l =>
        {
            Obj<StaticCounts>("StaticCounts", l);
            shifts = Obj<TowerCraneShifts>("Cranes", l);
            shifts.Crans = Enumerable.Range(0, 4).Select(i => Crane("Crane" + i, l).gameObject).ToArray();
            shifts.Cams = Things("Cam", l, 4);
            // Crans and Cams are set before Wire runs, so Wire leaves them alone and fills only
            // the still-empty fields, such as Fadeimage and FadeAnim.
            Wire(shifts);
            Button shift = Obj<Button>("CraneShift", l);
            walls = Things("Wall", l, 11, "Pipe").Select(w => w.AddComponent<HookChildLev6>()).ToArray();
            walls.ToList().ForEach(w => w.CraneShiftBtn = shift);
            slot = Thing("Slot", l).AddComponent<WallTriggerLev6>();
            slot.WallsOrigionall = Things("Placed", l, 11);
            slot.CubeColliders = Things("Cube", l, 11);
            slot.DummyWalls = Things("Dummy", l, 11, "Dummy");
        });
        bool[] shiftShown = new bool[11];
        for (int i = 0; i < 11; i++)
        {
            // The hook is read again on each pass from the crane Cranecount points at, so the test
            // follows the level's own crane turns rather than one fixed crane.
            Transform hook = shifts.Crans[WallTriggerLev6.Cranecount].GetComponent<CranController>().Hook;
            Touch(walls[i], hook);
            Assert.Same(hook, walls[i].transform.parent);
            // Each wall touches the slot and then its matching dummy, in that order, before the
            // frame after which the placed copy must be shown.
            Touch(walls[i], slot);
            Touch(walls[i], slot.DummyWalls[i].transform);
            Engine.Frame(0.02f);
            Assert.True(slot.WallsOrigionall[i].activeSelf);
            shiftShown[i] = walls[i].CraneShiftBtn.gameObject.activeSelf;
            // When the shift button is showing, both CranBtnOff handlers are called as a press
            // would call them, and the fade image must then be shown.
            if (shiftShown[i])
            {
                walls[i].CranBtnOff();
                shifts.CranBtnOff();
                Assert.True(shifts.Fadeimage.gameObject.activeSelf);
            }
        }
        Assert.Equal(new[] { 2, 5, 8 }, Enumerable.Range(0, 11).Where(i => shiftShown[i]));
        Assert.Equal(new[] { false, false, false, true }, shifts.Crans.Select(c => c.GetComponent<CranController>().enabled));
        Assert.Equal(new[] { false, false, false, true }, shifts.Cams.Select(c => c.activeSelf));
        Assert.Equal("StartMove", shifts.FadeAnim.triggers.Last());
        Completes(game, 2.5f);
    }

    /// <summary>
    /// Nine pipes share one pair of arrows. Hooking a pipe shows Arrow2, and dropping it in the
    /// slot on its dummy brings back Arrow1. After each placement the placed copy appears and only
    /// the next cube collider stays active, so none are active after the ninth, and completion
    /// follows 1.4–1.6 s later.
    /// </summary>
    [Fact]
    public void J12_PipesSwapTheArrowsMoveTheSlotOnAndTheNinthCompletes()
    {
        HookChildLev8[] walls = null;
        WallTriggerLev8 slot = null;
        GameObject hook = null;
        // Both counters start at 4 instead of the zero the base constructor leaves, and the nine
        // placements below must still complete the level.
        WallTriggerLev8.count = WallTriggerLev8.CountDeActive = 4;
        GameManager game = Play(l =>
        {
            walls = Things("Wall", l, 9, "Pipe").Select(w => w.AddComponent<HookChildLev8>()).ToArray();
            // Only the first wall is wired; the next line copies its arrows to every other pipe,
            // so all nine toggle the same two objects.
            Wire(walls[0]);
            walls.ToList().ForEach(w => { w.Arrow1 = walls[0].Arrow1; w.Arrow2 = walls[0].Arrow2; });
            hook = Thing("Hook", l, "Hook");
            slot = Thing("Slot", l).AddComponent<WallTriggerLev8>();
            slot.WallsOrigionall = Things("Placed", l, 9);
            slot.CubeColliders = Things("Cube", l, 9);
            slot.DummyWalls = Things("Dummy", l, 9, "Dummy");
        });
        for (int i = 0; i < 9; i++)
        {
            Touch(walls[i], hook.transform);
            Assert.True(walls[i].Arrow2.activeSelf && !walls[i].Arrow1.activeSelf);
            Touch(walls[i], slot);
            Touch(walls[i], slot.DummyWalls[i].transform);
            Assert.True(walls[i].Arrow1.activeSelf && !walls[i].Arrow2.activeSelf);
            Engine.Frame(0.02f);
            Assert.True(slot.WallsOrigionall[i].activeSelf);
            Assert.Equal(Enumerable.Range(0, 9).Select(j => j == i + 1), slot.CubeColliders.Select(c => c.activeSelf));
        }
        Completes(game, 1.5f);
    }

    /// <summary>
    /// Parking must hand the truck over to the cranes: crane controls, crane camera and mission
    /// panel on, and driving controls and vehicle camera off. The truck must also be frozen, its
    /// engine sound volume set to 0 and the mission text set, and the panel must be hidden again by
    /// 2.2 s. Lowering the hooked pipe into the trench shows the top camera and the placed pipe,
    /// hides the crane cameras and the dummy, and completes the level 4.4–4.6 s later.
    /// </summary>
    [Fact]
    public void J13_ParkingHandsOverToTheCranesAndAPipeInTheTrenchCompletes()
    {
        Afterpark truck = null;
        HooksChild pipe = null;
        LevelComplete trench = null;
        GameObject parking = null, hook = null;
        GameManager game = Play(l =>
        {
            CranesOn cranes = Wire(Obj<CranesOn>("CranesOn", l));
            truck = Thing("Truck", l, "Truck").AddComponent<Afterpark>();
            truck.gameObject.AddComponent<Rigidbody>();
            truck.gameObject.AddComponent<RCC_CarControllerV3>();
            // The truck is given the same objects that CranesOn holds, so the asserts check the
            // very crane and driving controls that are switched.
            truck.CrainControl = cranes.CraneControler;
            truck.DrivingControll = cranes.DrivingControll;
            truck.Crain1Cam = Off("Crain1Cam", l);
            // The mission panel starts hidden, so the assert after parking shows that the handover
            // turns it on.
            Wire(truck).PnMission.gameObject.SetActive(false);
            parking = Thing("Parking", l, "Parking");
            pipe = Thing("Pipe", l, "Pipe").AddComponent<HooksChild>();
            pipe.Cams = Things("Cam", l, 4);
            hook = Thing("Hook", l, "Hook");
            trench = Thing("Trench", l).AddComponent<LevelComplete>();
            trench.Origional = Off("Origional", l);
            Wire(trench);
        });
        Touch(truck, parking.transform);
        Assert.True(truck.CrainControl.activeSelf && truck.Crain1Cam.activeSelf && truck.PnMission.gameObject.activeSelf);
        Assert.False(truck.DrivingControll.activeSelf || truck.VehicleCam.activeSelf);
        Assert.Equal(RigidbodyConstraints.FreezeAll, truck.GetComponent<Rigidbody>().constraints);
        Assert.Equal(0, truck.GetComponent<RCC_CarControllerV3>().maxEngineSoundVolume);
        Assert.Equal("Use Cranes and place pipe line in dig area", truck.Missiontxt.text);
        Engine.Run(2.2f);
        Assert.False(truck.PnMission.gameObject.activeSelf);
        Touch(pipe, hook.transform);
        Assert.Same(hook.transform, pipe.transform.parent);
        // Each Cameras_On call moves the single active camera one index on and wraps after the
        // fourth, so the expected indices run 1, 2, 3, 0, 1.
        foreach (int cam in new[] { 1, 2, 3, 0, 1 })
        {
            pipe.Cameras_On();
            Assert.Equal(cam, pipe.Cams.ToList().FindIndex(c => c.activeSelf));
        }
        Touch(pipe, trench);
        Assert.True(trench.TopCamera.activeSelf && trench.Origional.activeSelf);
        Assert.False(trench.CrainCams.activeSelf || trench.Dummy.activeSelf);
        Assert.Equal("StartMove", trench.TopCamAnim.triggers.Single());
        Completes(game, 4.5f);
    }

    /// <summary>
    /// Each of the twelve mud pieces is touched twice, yet the inner count must rise by only one
    /// per piece. MudCountInner starts at 6 but must read 1 after the first piece, so the level's
    /// start is expected to zero it. Every fourth piece (i of 3, 7 and 11) fills the bucket.
    /// Dumping each load shows a pile and re-enables the bucket's box collider, and after the loop
    /// all three piles are shown and the level completes.
    /// </summary>
    [Fact]
    public void J14_EachFourthPieceFillsTheBucketAndTheThirdDumpCompletes()
    {
        BucketCollider digger = null;
        GameObject[] mud = null;
        Excavator_Controller.MudCountInner = 6;
        GameManager game = Play(l =>
        {
            Obj<Excavator_Controller>("Excavator", l);
            digger = Thing("BucketCube", l, "ExBucket").AddComponent<BucketCollider>();
            digger.BucketCube = digger.gameObject;
            digger.OutMud = Things("Pile", l, 3);
            digger.BucketMud = Thing("BucketMud", l, "BucketMud");
            digger.OutMudCollider = Thing("Dump", l, "OutMud");
            mud = Mud(l, 12);
            Wire(digger);
            // The BucketMud script is handed the digger's own objects, so both scripts act on one
            // bucket, one set of piles and the same two cameras.
            BucketMud load = digger.BucketMud.AddComponent<BucketMud>();
            load.OutMud = digger.OutMud;
            load.Sand = mud;
            load.BucketCube = digger.BucketCube;
            load.OutMudCollider = digger.OutMudCollider;
            load.BuckMud = digger.BucketMud;
            load.CrainCam = digger.CrainCAm;
            load.FreeLookCam = digger.FreeLookCam;
            Wire(load);
        });
        for (int i = 0; i < 12; i++)
        {
            Touch(mud[i].transform, digger);
            Touch(mud[i].transform, digger);
            Assert.Equal(i + 1, Excavator_Controller.MudCountInner);
            Assert.Equal(i % 4 == 3, digger.BucketMud.activeSelf);
            if (digger.BucketMud.activeSelf)
            {
                Assert.Equal("Please Unload Bucket On Side", digger.BucketFillTxt.text);
                Assert.True(digger.FreeLookCam.activeSelf);
                Engine.Frame(0.02f);
                Touch(digger.BucketMud.transform, digger.OutMudCollider.transform);
                Assert.True(digger.OutMud[0].activeSelf && digger.BucketCube.GetComponent<BoxCollider>().enabled);
            }
        }
        Assert.True(digger.OutMud.All(p => p.activeSelf));
        Completes(game, 4.5f);
    }

    /// <summary>
    /// Only sand whose mark is shown can be scooped. With mark 0 shown, touching Sand[1] leaves the
    /// bucket empty, while Sand[0] fills it, shows the arrow and disables the bucket's collider.
    /// Dumping restores the collider, hides the load and the dump zone, and moves the mark to index
    /// 1. Entering the zone then shows its point, and carrying Sand[1] to the finish completes the
    /// level 4.4–4.6 s later.
    /// </summary>
    [Fact]
    public void J15_OnlyTheMarkedSandIsScoopedAndTheLoadAtTheFinishCompletes()
    {
        ExcavaterBucketSc bucket = null;
        OutMudOnSc dump = null;
        PoinOn zone = null;
        LevComplete5 finish = null;
        Excavator_Controller.MudCountInner = 1;
        GameManager game = Play(l =>
        {
            bucket = Thing("Bucket", l, "ExBucket").AddComponent<ExcavaterBucketSc>();
            bucket.BucketMud = Thing("BucketMud", l, "BucketMud");
            bucket.Sand = Mud(l, 3);
            bucket.PointArrow = Things("Mark", l, 3);
            Wire(bucket);
            dump = Thing("Dump", l).AddComponent<OutMudOnSc>();
            dump.BucketCollider = bucket.gameObject;
            dump.BucketMud = bucket.BucketMud;
            dump.OutMud = Off("OutMud", l);
            dump.Sand = bucket.Sand;
            dump.Arrow = bucket.Arrow;
            dump.PointArrow = bucket.PointArrow;
            zone = Wire(Thing("Zone", l).AddComponent<PoinOn>());
            finish = Wire(Thing("Finish", l).AddComponent<LevComplete5>());
        });
        Assert.Equal(new[] { true, false, false }, bucket.PointArrow.Select(m => m.activeSelf));
        Touch(bucket.Sand[1].transform, bucket);
        Assert.False(bucket.BucketMud.activeSelf);
        Touch(bucket.Sand[0].transform, bucket);
        Assert.True(bucket.BucketMud.activeSelf && bucket.Arrow.activeSelf);
        Assert.False(bucket.GetComponent<BoxCollider>().enabled);
        Touch(bucket.BucketMud.transform, dump);
        Assert.True(dump.OutMud.activeSelf && bucket.GetComponent<BoxCollider>().enabled);
        Assert.False(bucket.BucketMud.activeSelf || dump.gameObject.activeSelf);
        Assert.Equal(new[] { false, true, false }, bucket.PointArrow.Select(m => m.activeSelf));
        Touch(bucket, zone);
        Assert.True(zone.Point.activeSelf);
        Touch(bucket.Sand[1].transform, bucket);
        Touch(bucket.BucketMud.transform, finish);
        Completes(game, 4.5f);
    }

    /// <summary>
    /// Entering the mission zone shows its panel and text. Each of the nine piles is marked by the
    /// arrow at its own index, is picked up by the bucket and is dropped in the unload area. Each
    /// drop raises Count by one, plays dust, shows the inner mud and hides the pile's mesh and
    /// arrow. Count starts at 3 but must read 1 after the first load, and it is back to 0 after
    /// completion.
    /// </summary>
    [Fact]
    public void J16_NineLoadsCarriedToTheUnloadAreaCompleteTheLevel()
    {
        MissionStatement mission = null;
        BucketChild[] piles = null;
        GameObject bucket = null, unload = null, player = null;
        MissionStatement.Count = 3;
        GameManager game = Play(l =>
        {
            player = Thing("Excavator", l, "Player");
            mission = Wire(Thing("MissionZone", l).AddComponent<MissionStatement>());
            mission.PnMission.gameObject.SetActive(false);
            bucket = Thing("Bucket", l, "bucket");
            unload = Thing("Unload", l, "UnLoad");
            GameObject[] arrows = Things("Arrow", l, 9);
            piles = Things("Pile", l, 9).Select(p => p.AddComponent<BucketChild>()).ToArray();
            foreach (BucketChild pile in piles)
            {
                pile.unloadCube = unload.GetComponent<Collider>();
                // Every pile lists all nine pile colliders and shares the same arrows and unload
                // collider.
                pile.MudOutSide = piles.Select(p => p.GetComponent<Collider>()).ToArray();
                pile.Arrows = arrows;
                Wire(pile).InnerMud.SetActive(false);
            }
        });
        Touch(player.transform, mission);
        Assert.True(mission.PnMission.gameObject.activeSelf);
        Assert.Equal("Drag the mud in dig area", mission.MissionText.text);
        for (int i = 0; i < 9; i++)
        {
            Assert.True(piles[i].Arrows[i].activeSelf);
            Touch(piles[i], bucket.transform);
            Assert.Same(bucket.transform, piles[i].transform.parent);
            Touch(piles[i], unload.transform);
            Assert.Equal(i + 1, MissionStatement.Count);
            Assert.True(piles[i].Dust.isPlaying && piles[i].InnerMud.activeSelf);
            Assert.False(piles[i].GetComponent<MeshRenderer>().enabled || piles[i].Arrows[i].activeSelf);
        }
        Completes(game, 4.5f);
        Assert.Equal(0, MissionStatement.Count);
    }

    /// <summary>
    /// Eighty sand touches fill the paving bar in steps of 1/80, even with MudCount preset to 30.
    /// After 79 touches the bar sits at 79/80 with the top camera still off. The 80th touch fills
    /// it, swaps to the top camera, fires StartMove once and completes the level. The second game
    /// completes through the end zone instead, after the hide zone has turned off the soil's mesh.
    /// </summary>
    [Fact]
    public void J17_AFullBarOrTheEndZoneCompletesThePaving()
    {
        MudPavedSc paved = null;
        GameObject sand = null;
        BuldozerControll.MudCount = 30;
        GameManager game = Play(l =>
        {
            paved = Wire(Thing("PaveZone", l).AddComponent<MudPavedSc>());
            sand = Thing("Sand", l, "Sand");
        });
        for (int i = 0; i < 79; i++)
        {
            Touch(sand.transform, paved);
        }
        Assert.Equal(79 / 80f, paved.Inner.fillAmount, 4);
        Assert.False(paved.TopCam.activeSelf);
        Touch(sand.transform, paved);
        Assert.Equal(1, paved.Inner.fillAmount);
        Assert.True(paved.TopCam.activeSelf && !paved.BuldozerCam.activeSelf);
        Assert.Equal("StartMove", paved.TopCamAnim.triggers.Single());
        Completes(game, 4.5f);

        LevComplete4 end = null;
        MudMeshOffOnLevComplete hide = null;
        GameObject dozer = null;
        // game is reassigned to the fresh Play, so Completes watches the panels of the new game.
        game = Play(l =>
        {
            dozer = Thing("Buldozer", l, "Player");
            hide = Thing("HideZone", l).AddComponent<MudMeshOffOnLevComplete>();
            hide.Sand = new[] { Thing("Soil", l) };
            end = Wire(Thing("EndZone", l).AddComponent<LevComplete4>());
        });
        Touch(dozer.transform, hide);
        Assert.False(hide.Sand[0].GetComponent<MeshRenderer>().enabled);
        Touch(dozer.transform, end);
        Assert.Equal("StartMove", end.TopCamAnim.triggers.Single());
        Completes(game, 4.5f);
    }

    /// <summary>
    /// Entering the fill zone must show the full-bucket message, the dump zone and the image, and
    /// must disable the bucket's collider. After a frame, touching the dump with the load shows the
    /// out mud, plays dust, re-enables the collider and fires StartMove once. Forty grains then
    /// fill the truck's bar by 1/40 each, so it reads 0.5 after the 20th. The finish then shows the
    /// top camera and completes the level.
    /// </summary>
    [Fact]
    public void J18_TheTruckIsFilledDumpedFilledWithGrainsAndFinishes()
    {
        UnloadMud fill = null;
        OutMudColl dump = null;
        SandOnSc truck = null;
        GameObject finish = null;
        GameManager game = Play(l =>
        {
            truck = Wire(Thing("Truck", l, "Player").AddComponent<SandOnSc>());
            truck.Fillingimage.gameObject.SetActive(false);
            truck.Sand = Things("Grain", l, 40, "Sand");
            fill = Thing("FillZone", l).AddComponent<UnloadMud>();
            dump = Thing("Dump", l).AddComponent<OutMudColl>();
            fill.OutCollider = dump.gameObject;
            Wire(fill);
            dump.OutMud = fill.OutMud;
            dump.BucketMud = fill.BucketMud;
            // Wire creates the load as an untagged Thing, so its tag is set here before the dump
            // zone is touched with it.
            dump.BucketMud.tag = "BucketMud";
            dump.BucketCollider = fill.BucketCollider;
            Wire(dump);
            finish = Thing("Finish", l, "Finish");
        });
        Touch(truck, fill);
        Assert.Equal("Bucket is full empty it in directed place Thanks!", fill.EmptyBucketTxt.text);
        Assert.True(dump.gameObject.activeSelf && fill.pnImage.gameObject.activeSelf);
        Assert.False(fill.BucketCollider.GetComponent<BoxCollider>().enabled);
        Engine.Frame(0.02f);
        Touch(fill.BucketMud.transform, dump);
        Assert.True(dump.OutMud.activeSelf && dump.Dust.isPlaying && fill.BucketCollider.GetComponent<BoxCollider>().enabled);
        Assert.Equal("StartMove", dump.BucketAnim.triggers.Single());
        for (int i = 0; i < 40; i++)
        {
            Touch(truck.Sand[i].transform, truck);
            Assert.Equal((i + 1) / 40f, truck.InnerBar.fillAmount, 4);
        }
        Touch(finish.transform, truck);
        Assert.True(truck.TopCam.activeSelf);
        Completes(game, 4.5f);
    }

    /// <summary>
    /// Starting the hammer fires StartHammer once, and hitting the second joint first places
    /// nothing. The ten joints are then hit in order, and each must show as placed. After joint i
    /// only arrow i+1 is lit, so no arrow is lit after the tenth, and completion follows 4.4–4.6 s
    /// later.
    /// </summary>
    [Fact]
    public void J19_TheHammerPlacesTheMarkedJointsInTurnAndTheTenthCompletes()
    {
        Hammer hammer = null;
        SphereHammerCollider[] spheres = null;
        GameObject head = null;
        GameManager game = Play(l =>
        {
            Obj<HamCount>("HamCount", l);
            hammer = Wire(Obj<Hammer>("Hammer", l));
            head = Thing("Head", l, "Hammer");
            GameObject[] arrows = Things("Arrow", l, 10);
            // Each sphere gets a SphereCollider instead of the box that Thing would give, so its
            // mesh renderer is added separately below.
            spheres = Enumerable.Range(0, 10).Select(i => Obj<SphereCollider>("Sphere" + i, l).gameObject.AddComponent<SphereHammerCollider>()).ToArray();
            foreach (SphereHammerCollider sphere in spheres)
            {
                sphere.gameObject.AddComponent<MeshRenderer>();
                sphere.Arrows = arrows;
                sphere.Sphere = spheres.Select(s => s.gameObject).ToArray();
                Wire(sphere);
            }
        });
        hammer.HammerFun();
        Assert.Equal("StartHammer", hammer.HumAnim.triggers.Single());
        Touch(head.transform, spheres[1]);
        Assert.False(spheres[1].Joint.activeSelf);
        for (int i = 0; i < 10; i++)
        {
            Touch(head.transform, spheres[i]);
            Assert.True(spheres[i].Joint.activeSelf);
            Assert.Equal(Enumerable.Range(0, 10).Select(j => j == i + 1), spheres[i].Arrows.Select(a => a.activeSelf));
        }
        Completes(game, 4.5f);
    }

    /// <summary>
    /// The two checkpoints sit 20 units out along +z and along +x. At start the second is hidden
    /// and the arrow's yaw is 0°, which faces +z. Reaching the first checkpoint hides it, shows the
    /// second and turns the arrow to 90°, which faces +x. The arrow-off zone hides the arrow, and
    /// parking freezes the truck and completes the level 2.4–2.6 s later.
    /// </summary>
    [Fact]
    public void J20_TheArrowLeadsPastTheCheckpointsAndParkingCompletes()
    {
        ArrowControll arrow = null;
        ArrowOff arrowOff = null;
        GameObject truck = null, parking = null;
        GameManager game = Play(l =>
        {
            truck = Thing("Truck", l, "Truck");
            truck.AddComponent<Rigidbody>();
            truck.AddComponent<ParkSc2>();
            arrow = Obj<ArrowControll>("Arrow", l);
            arrow.Parking = Things("Point", l, 2);
            arrow.Parking[0].AddComponent<PointsOffScript>().transform.position = new Vector3(0, 0, 20);
            arrow.Parking[1].AddComponent<PointsOffScript>().transform.position = new Vector3(20, 0, 0);
            arrowOff = Thing("ArrowOff", l).AddComponent<ArrowOff>();
            arrowOff.Arrow = arrow.gameObject;
            parking = Thing("Parking", l, "Parking");
        });
        Assert.False(arrow.Parking[1].activeSelf);
        Assert.Equal(0, arrow.transform.localEulerAngles.y, 2);
        Touch(truck.transform, arrow.Parking[0].transform);
        Engine.Frame(0.02f);
        Assert.False(arrow.Parking[0].activeSelf);
        Assert.True(arrow.Parking[1].activeSelf);
        Assert.Equal(90, arrow.transform.localEulerAngles.y, 2);
        Touch(truck.transform, arrow.Parking[1].transform);
        Touch(truck.transform, arrowOff);
        Assert.False(arrow.gameObject.activeSelf);
        Touch(truck.transform, parking.transform);
        Assert.Equal(RigidbodyConstraints.FreezeAll, truck.GetComponent<Rigidbody>().constraints);
        Completes(game, 2.5f);
    }

    /// <summary>
    /// deltaTime is preset to 0.02 s (50 fps) and the next frame lasts 0.03 s (about 33 fps). The
    /// expected 48 lies between those two rates, so the display shows a smoothed value. The clock
    /// text counts whole seconds, reading 1 after another 1.1 s and 2 a second after that.
    /// </summary>
    [Fact]
    public void J21_TheHudShowsSmoothedFpsAndCountsSeconds()
    {
        FpsShow fps = null;
        TimeShow clock = null;
        Play(l =>
        {
            fps = Wire(Obj<FpsShow>("Fps", l));
            clock = Wire(Obj<TimeShow>("Time", l));
        });
        fps.deltaTime = 0.02f;
        Engine.Frame(0.03f);
        Assert.Equal("Fps :48", fps.fpsText.text);
        Engine.Run(1.1f);
        Assert.Equal("1", clock.TimeText.text);
        Engine.Run(1);
        Assert.Equal("2", clock.TimeText.text);
    }

    /// <summary>
    /// The arrow rises at its Speed of 2 units a second; touching Up sends it down 1 unit in half a
    /// second, and touching Down sends it back up. In a single 0.02 s frame the wheel, turning on
    /// X, gains 10°. The belt's texture offset reaches 0.06, which is 3 × 0.02 for the excavator's
    /// z speed of 3. The mud arrow, once its target at x −5 is active, faces it at a yaw of 270°.
    /// </summary>
    [Fact]
    public void J22_ArrowsBobAndAimWheelsSpinAndTracksScroll()
    {
        ArrowAnimateSc bob = null;
        WheelMover wheel = null;
        ExcavatorBeltMoving belt = null;
        MudArrowSc mudArrow = null;
        GameObject up = null, down = null, dump = null;
        Play(l =>
        {
            bob = Thing("Arrow", l).AddComponent<ArrowAnimateSc>();
            bob.Speed = 2;
            up = Thing("Up", l, "Up");
            down = Thing("Down", l, "Down");
            wheel = Obj<WheelMover>("Wheel", l);
            wheel.X = true;
            belt = Obj<MeshRenderer>("Belt", l).gameObject.AddComponent<ExcavatorBeltMoving>();
            belt.rccRB = Obj<Rigidbody>("Excavator", l);
            mudArrow = Obj<MudArrowSc>("MudArrow", l);
            mudArrow.target = dump = Obj("Dump", l, "OutMud", false);
            dump.transform.position = new Vector3(-5, 0, 0);
        });
        float y = bob.transform.position.y;
        Engine.Run(1);
        Assert.Equal(y + 2, bob.transform.position.y, 3);
        Touch(bob, up.transform);
        Engine.Run(0.5f);
        Assert.Equal(y + 1, bob.transform.position.y, 3);
        Touch(bob, down.transform);
        Engine.Run(0.5f);
        Assert.Equal(y + 2, bob.transform.position.y, 3);
        float turned = wheel.transform.localEulerAngles.x;
        belt.rccRB.velocity.z = 3;
        // The target was created inactive and is only activated here, right before the frame whose
        // aim is checked.
        dump.SetActive(true);
        Engine.Frame(0.02f);
        // The modulo keeps the expected angle inside the 0–360 range that localEulerAngles
        // reports, e.g. 355 + 10 becomes 5.
        Assert.Equal((turned + 10) % 360, wheel.transform.localEulerAngles.x, 3);
        Assert.Equal(0.06f, belt.rend.material.GetTextureOffset("_MainTex").x, 3);
        Assert.Equal(270, mudArrow.transform.localEulerAngles.y, 2);
    }

    /// <summary>
    /// The Kept scene is loaded twice. Only the first Keeper may survive, and the copy made by the
    /// second load must be gone.
    /// </summary>
    [Fact]
    public void J23_TheFirstKeptObjectOutlivesSceneLoadsAndLaterCopiesGo()
    {
        Engine.AddScene("Kept", () => Obj<DontDestroyOnLoad>("Keeper", null));
        Engine.LoadScene("Kept");
        DontDestroyOnLoad first = Find<DontDestroyOnLoad>();
        Engine.LoadScene("Kept");
        Assert.Same(first, Engine.Active<DontDestroyOnLoad>().Single());
    }

    /// <summary>
    /// Each environment script is given objects to switch. The eight shown objects start inactive
    /// and must be on after the first frame, and the two hidden ones start active and must be off.
    /// Ponit's Assigned flag is set to true and must come back false.
    /// </summary>
    [Fact]
    public void J24_EachLevelShowsAndHidesItsObjectsAndControlsAtStart()
    {
        GameObject[] shown = null, hidden = null;
        Ponit point = null;
        Play(l =>
        {
            shown = Enumerable.Range(0, 8).Select(i => Off("Shown" + i, l)).ToArray();
            hidden = Things("Hidden", l, 2);
            Env env = Obj<Env>("Env", l);
            env.Mud = shown[0];
            Env1 env1 = Obj<Env1>("Env1", l);
            env1.EnvironmentSelected = shown[1];
            env1.CrainControll = shown[2];
            env1.DrivingControll = hidden[0];
            EnvOn envOn = Obj<EnvOn>("EnvOn", l);
            envOn.InnerMud = shown[3];
            envOn.OutMud = shown[4];
            Obj<EnvOnOff>("EnvOnOff", l).MudOutSide = shown[5];
            CranesOn cranes = Obj<CranesOn>("CranesOn", l);
            cranes.Cranes = shown[6];
            cranes.DrivingControll = shown[7];
            cranes.CraneControler = hidden[1];
            point = Obj<Ponit>("Point", l);
            point.Assigned = true;
        });
        Assert.True(shown.All(s => s.activeSelf));
        Assert.False(hidden.Any(h => h.activeSelf) || point.Assigned);
    }
}

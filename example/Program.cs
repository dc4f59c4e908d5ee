// The host: plays Unity's part for the game on the stand-in engine (stubs/). It builds the objects
// that each scene file would hold, wired as the scene wires them, loads the splash screen and then
// plays the player's commands read from standard input (see README).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        // The order of the builders fixes the level numbers: DriveAndPark becomes Level1 and
        // btnLevel1, and FillTruck becomes Level2 and btnLevel2.
        AddScenes(DriveAndPark, FillTruck);
        // Splash is built and its scripts are woken at once. Start, FixedUpdate and Update reach
        // them only when a later "wait" steps frames.
        Engine.LoadScene("Splash");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // A blank line gives null here, and an unknown first word matches no case, so both are
            // skipped without output.
            switch (words.FirstOrDefault())
            {
                case "wait":
                    // The seconds are parsed with the invariant culture, so "0.5" reads the same
                    // in every locale. For example, "wait 1" runs 50 frames of 0.02 s each.
                    Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
                    break;
                case "click":
                    // The words after the method name become boxed ints. For example, "click
                    // btn_Level 2" calls btn_Level(2) on the first active script that has a
                    // one-parameter btn_Level.
                    Click(words[1], words.Skip(2).Select(w => (object)int.Parse(w)).ToArray());
                    break;
                case "touch":
                    Touch(words[1], words[2]);
                    break;
                case "look":
                    Look();
                    break;
            }
        }
    }

    /// <summary>
    /// Registers the game's four scenes; GamePlay holds one level root per builder.
    /// </summary>
    public static void AddScenes(params Action<Transform>[] levels)
    {
        Engine.AddScene("Splash", () => Obj<SplashScene>("Splash", null));
        Engine.AddScene("MainMenu", () =>
        {
            LevelSelection menu = Obj<LevelSelection>("MainMenu", null);
            menu.pnStart = Obj("pnStart", menu.transform);
            menu.pnLevels = Obj("pnLevels", menu.transform);
            // Each level builder gets one button under pnLevels, so the buttons are active only
            // while that panel is.
            menu.levelButtons = levels.Select((level, i) => Obj<Button>("btnLevel" + (i + 1), menu.pnLevels.transform)).ToArray();
        });
        Engine.AddScene("LoadingScene", () =>
        {
            LoadingScene loading = Obj<LoadingScene>("LoadingScene", null);
            loading.LoadingBar = Obj<Image>("LoadingBar", loading.transform);
            // Image fill starts at 1 in the stub, so the bar is set to empty here.
            loading.LoadingBar.fillAmount = 0;
            loading.BlackLoading = Obj<Image>("BlackLoading", loading.transform);
            loading.BlackLoading.gameObject.SetActive(false);
        });
        Engine.AddScene("GamePlay", () =>
        {
            GameManager game = Obj<GameManager>("GameManager", null);
            game.pnGamePlay = Obj("pnGamePlay", game.transform);
            // These three panels are created inactive, so nothing under them, such as nextButton,
            // is active until the game shows them.
            game.pnLevelComplete = Obj("pnLevelComplete", game.transform, "Untagged", false);
            game.nextButton = Obj("nextButton", game.pnLevelComplete.transform);
            game.pnGameOver = Obj("pnGameOver", game.transform, "Untagged", false);
            game.pnPause = Obj("pnPause", game.transform, "Untagged", false);
            game.pnPleaseWait = Obj("pnPleaseWait", game.transform);
            game.Fade = Obj<Image>("Fade", game.transform);
            game.Fade.gameObject.AddComponent<Animator>();
            game.GamesAudio = game.gameObject.AddComponent<AudioSource>();
            // Scripts are not woken while a scene is being built, so LevelManager's Awake runs
            // only after this lambda returns and Levels and every level's objects exist.
            LevelManager manager = Obj<LevelManager>("LevelManager", null);
            manager.Levels = levels.Select((level, i) => Obj("Level" + (i + 1), manager.transform)).ToArray();
            for (int i = 0; i < levels.Length; i++)
            {
                // Each builder parents its objects under its own level root, so turning that root
                // off turns off the whole level.
                levels[i](manager.Levels[i].transform);
            }
        });
    }

    /// <summary>
    /// Every object gets its tag and parent before it is deactivated. An inactive parent also hides
    /// its children, because activeInHierarchy follows the parent chain.
    /// </summary>
    public static GameObject Obj(string name, Transform parent, string tag = "Untagged", bool active = true)
    {
        GameObject obj = new GameObject(name);
        obj.tag = tag;
        obj.transform.SetParent(parent);
        obj.SetActive(active);
        return obj;
    }

    /// <summary>
    /// The component is added to a new active object. Callers use .gameObject when they need the
    /// object itself.
    /// </summary>
    public static T Obj<T>(string name, Transform parent, string tag = "Untagged") where T : Component, new()
    {
        return Obj(name, parent, tag).AddComponent<T>();
    }

    /// <summary>
    /// Level 1: drive the truck past two checkpoints, the arrow guiding it, and park it.
    /// </summary>
    static void DriveAndPark(Transform level)
    {
        // The collider's object is named "Truck", so "touch Truck Point1" and similar commands can
        // address it.
        GameObject truck = Obj<BoxCollider>("Truck", level, "Truck").gameObject;
        truck.AddComponent<Rigidbody>();
        truck.AddComponent<ParkSc2>();
        ArrowControll arrow = Obj<ArrowControll>("Arrow", level);
        // The checkpoints go into Parking in the order Point1, Point2. Each gets a collider and a
        // position after it is created.
        arrow.Parking = new[] { Obj<PointsOffScript>("Point1", level), Obj<PointsOffScript>("Point2", level) }.Select(p => p.gameObject).ToArray();
        arrow.Parking[0].AddComponent<BoxCollider>();
        arrow.Parking[0].transform.position = new Vector3(0, 0, 20);
        arrow.Parking[1].AddComponent<BoxCollider>();
        arrow.Parking[1].transform.position = new Vector3(20, 0, 0);
        // This parking spot is tagged "Parking" and has a collider, so it can be named in a touch
        // command.
        Obj<BoxCollider>("Parking", level, "Parking");
    }

    /// <summary>
    /// Level 2: drive the truck through the sand grains to fill it, then to the finish.
    /// </summary>
    static void FillTruck(Transform level)
    {
        SandOnSc truck = Obj<SandOnSc>("Truck", level, "Truck");
        truck.gameObject.AddComponent<BoxCollider>();
        truck.SandObj = Obj("SandHeap", level);
        // The three grains are tagged "Sand" and each gets a MeshRenderer, with a collider added
        // in the loop below.
        truck.Sand = new[] { "Grain1", "Grain2", "Grain3" }.Select(n => Obj<MeshRenderer>(n, level, "Sand").gameObject).ToArray();
        foreach (GameObject grain in truck.Sand)
        {
            grain.AddComponent<BoxCollider>();
        }
        truck.TopCam = Obj<Animator>("TopCam", level).gameObject;
        truck.VehicleCam = Obj("VehicleCam", level);
        truck.Fillingimage = Obj<Image>("FillingBar", level);
        // The bar is hidden, so InnerBar under it is inactive in the hierarchy until FillingBar is
        // shown, and it starts empty.
        truck.Fillingimage.gameObject.SetActive(false);
        truck.InnerBar = Obj<Image>("InnerBar", truck.Fillingimage.transform);
        truck.InnerBar.fillAmount = 0;
        Obj<BoxCollider>("Finish", level, "Finish");
    }

    /// <summary>
    /// Calls the public method on the first active object that has it, as a UI button does.
    /// </summary>
    static void Click(string method, object[] args)
    {
        // Scripts are searched in creation order, and only on active objects. Only public instance
        // methods are found, and the first one whose parameter count matches the args is invoked.
        foreach (MonoBehaviour behaviour in Engine.Active<MonoBehaviour>())
        {
            MethodInfo found = behaviour.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance);
            if (found != null && found.GetParameters().Length == args.Length)
            {
                found.Invoke(behaviour, args);
                return;
            }
        }
        Console.WriteLine("no active object has " + method);
    }

    static void Touch(string a, string b)
    {
        // Each name resolves to the first active collider on an object of that name. A collider
        // whose object or parent is inactive cannot be touched.
        Collider first = Engine.Active<Collider>().FirstOrDefault(c => c.gameObject.name == a);
        Collider second = Engine.Active<Collider>().FirstOrDefault(c => c.gameObject.name == b);
        if (first == null || second == null)
        {
            Console.WriteLine("no active collider named " + (first == null ? a : b));
            return;
        }
        // Both objects' scripts receive OnTriggerEnter with the other collider, but only if both
        // colliders are enabled and active.
        Engine.Touch(first, second);
    }

    static void Look()
    {
        Console.WriteLine("scene: " + Engine.Scene);
        // Every object holds a Transform, so each active object is listed once, in creation order.
        Console.WriteLine("active: " + string.Join(", ", Engine.Active<Transform>().Select(t => t.gameObject.name)));
        foreach (Text text in Engine.Active<Text>())
        {
            Console.WriteLine("text " + text.gameObject.name + ": " + text.text);
        }
        foreach (Image image in Engine.Active<Image>())
        {
            // Fill is printed with two decimals. For example, a half-full bar prints "0.50".
            Console.WriteLine("image " + image.gameObject.name + ": " + image.fillAmount.ToString("0.00", CultureInfo.InvariantCulture));
        }
    }
}

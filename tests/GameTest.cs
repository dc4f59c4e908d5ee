using System;
using System.Linq;
using System.Reflection;
using ControlFreak2;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Program;

// The engine is one world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from the state a fresh level start gives: statics survive scene loads in the
/// game, so they are put back here.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Time.time = 0;
        Time.timeScale = 1;
        AudioListener.pause = false;
        Preferences.Instance.Level = 1;
        Preferences.Instance.LevelUnlock = 1;
        ZalrefenSdk.Instance.DoneWithAds = InterstitalState.NotLoaded;
        foreach (string axis in new[] { "CRL", "BUUD", "DUD", "BOUD", "BUD" })
        {
            CF2Input.SetAxis(axis, 0);
        }
        Excavator_Controller.MudCountInner = 0;
        Excavator_Controller.MudCountOuter = 0;
        Excavator_Controller.CountStop = 4;
        BuldozerControll.MudCount = 0;
        MissionStatement.Count = 0;
        Hammer.HammerCount = 0;
        HooksChild.count = 0;
        HookChildLev6.count = 0;
        WallTriggerLev6.CountDeActive = 0;
        WallTriggerLev6.Cranecount = 0;
        WallTriggerLev8.CountDeActive = 0;
        WallTriggerLev8.count = 0;
        ArrowControll.ObsCount = 0;
    }

    /// <summary>
    /// Loads GamePlay with one level, made by build, and runs its first frame.
    /// </summary>
    protected static GameManager Play(params Action<Transform>[] build)
    {
        AddScenes(build);
        Engine.LoadScene("GamePlay");
        Engine.Frame(0.02f);
        return Find<GameManager>();
    }

    protected static T Find<T>()
    {
        return Engine.Active<T>().First();
    }

    /// <summary>
    /// An object with a trigger collider and a mesh, as most of the level's pieces are.
    /// </summary>
    protected static GameObject Thing(string name, Transform parent, string tag = "Untagged")
    {
        GameObject thing = Obj<BoxCollider>(name, parent, tag).gameObject;
        thing.AddComponent<MeshRenderer>();
        return thing;
    }

    protected static GameObject Off(string name, Transform parent)
    {
        return Obj(name, parent, "Untagged", false);
    }

    protected static GameObject[] Things(string name, Transform parent, int count, string tag = "Untagged")
    {
        return Enumerable.Range(0, count).Select(i => Thing(name + i, parent, tag)).ToArray();
    }

    /// <summary>
    /// Mud or sand pieces that the excavator bucket digs.
    /// </summary>
    protected static GameObject[] Mud(Transform parent, int count)
    {
        GameObject[] mud = Enumerable.Range(0, count).Select(i => Obj<MeshCollider>("Mud" + i, parent, "Sand").gameObject).ToArray();
        foreach (GameObject piece in mud)
        {
            piece.AddComponent<MeshRenderer>();
            piece.AddComponent<MudMeshOff>();
        }
        return mud;
    }

    /// <summary>
    /// Gives each public field of the script that is still empty an object of its own beside it,
    /// as the scene file wires one in; an empty list stays empty.
    /// </summary>
    protected static T Wire<T>(T script) where T : Component
    {
        foreach (FieldInfo field in typeof(T).GetFields().Where(f => f.GetValue(script) == null))
        {
            GameObject obj = Thing(field.Name, script.transform.parent);
            obj.AddComponent<Animator>();
            field.SetValue(script, field.FieldType.Name switch
            {
                "GameObject" => obj,
                "Animator" => obj.GetComponent<Animator>(),
                "Image" => obj.AddComponent<Image>(),
                "Text" => obj.AddComponent<Text>(),
                "Button" => obj.AddComponent<Button>(),
                "ParticleSystem" => obj.AddComponent<ParticleSystem>(),
                _ => field.FieldType.IsArray ? Array.CreateInstance(field.FieldType.GetElementType(), 0) : null
            });
        }
        return script;
    }

    protected static void Touch(Component a, Component b)
    {
        Engine.Touch(a.GetComponent<Collider>(), b.GetComponent<Collider>());
    }

    protected static void Completes(GameManager game, float after)
    {
        Engine.Run(after - 0.1f);
        Assert.False(game.pnLevelComplete.activeSelf);
        Engine.Run(0.2f);
        Assert.True(game.pnLevelComplete.activeSelf);
        Assert.False(game.pnGamePlay.activeSelf);
    }

    protected static CranController Crane(string name, Transform parent)
    {
        CranController crane = Obj<CranController>(name, parent);
        crane.Jib = Obj("Jib", crane.transform).transform;
        crane.Trolley = Obj("Trolley", crane.Jib).transform;
        crane.Hook = Obj<BoxCollider>("Hook", crane.Trolley, "Hook").transform;
        crane.TrolleyMax = 10;
        crane.HookMin = -20;
        return crane;
    }
}

using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds scene objects as a scene file would wire them.</summary>
static class Make
{
    public static GameObject Obj(string name = "obj", float x = 0, float y = 0, float z = 0, string tag = "Untagged")
    {
        var g = new GameObject(name) { tag = tag };
        g.transform.position = new Vector3(x, y, z);
        return g;
    }

    public static T With<T>(this GameObject g, params object[] fields) where T : Component, new()
    {
        var c = g.AddComponent<T>();
        for (int i = 0; i < fields.Length; i += 2) Engine.Set(c, (string)fields[i], fields[i + 1]);
        return c;
    }

    /// <summary>Adds a component of a type chosen at run time, fields filled as With does.</summary>
    public static Component With(this GameObject g, System.Type type, params object[] fields)
    {
        var c = (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(g, null);
        for (int i = 0; i < fields.Length; i += 2) Engine.Set(c, (string)fields[i], fields[i + 1]);
        return c;
    }

    /// <summary>A tagged trigger box that appears at a spot for one frame, as a blade or a blast does.</summary>
    public static void Strike(Vector3 at, string tag, float size = 1)
    {
        var blow = Obj("Strike", at.x, at.y, at.z, tag);
        blow.Box(size);
        Engine.Frame();
        Object.Destroy(blow);
        Engine.Frame();
    }

    public static T Ui<T>() where T : Component, new() => Obj("ui").AddComponent<T>();

    public static GameObject[] Objs(int n, bool active = true)
    {
        var a = new GameObject[n];
        for (int i = 0; i < n; i++) { a[i] = Obj("item" + i); a[i].SetActive(active); }
        return a;
    }

    /// <summary>What a walking enemy carries besides its script: agent, character controller and animator.</summary>
    public static GameObject Walker(this GameObject g)
    {
        g.AddComponent<NavMeshAgent>();
        g.AddComponent<CharacterController>();
        g.AddComponent<Animator>();
        return g;
    }

    public static bool[] Shown(GameObject[] objects) => System.Array.ConvertAll(objects, o => o.activeSelf);

    public static Collider Box(this GameObject g, float size = 1, bool trigger = true)
    {
        var c = g.AddComponent<Collider>();
        c.size = new Vector3(size, size, size);
        c.isTrigger = trigger;
        return c;
    }

    /// <summary>"Robot Kyle", tagged Player, with the HUD and the stick that Controll reads.</summary>
    public static Controll Player(float x = 0, float z = 0)
    {
        var g = Obj("Robot Kyle", x, 0, z, "Player");
        g.AddComponent<CharacterController>();
        g.AddComponent<Animator>();
        return g.With<Controll>("CN", Obj("Stick").AddComponent<MobileCN>(), "PointText", Ui<Text>(), "TextMoney", Ui<Text>(),
            "UITextHpBonus", Ui<Text>(), "HpPerson", Ui<Image>(), "HpBronikUI", Ui<Image>(), "ActivGameobj", new GameObject[0],
            "Ragdoll", Engine.Prefab("Ragdoll"), "SpeedMove", 2f);
    }
}

/// <summary>Records where each instance started: put on a prefab to count what was spawned and where.</summary>
class Spawned : MonoBehaviour
{
    public static readonly System.Collections.Generic.List<Vector3> At = new System.Collections.Generic.List<Vector3>();
    public static int Count => At.Count;
    void Start() => At.Add(transform.position);
}

static class Read
{
    /// <summary>Reads a field by name, private or not, as an inspector shows it.</summary>
    public static object Field(object target, string name) =>
        target.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(target);
}

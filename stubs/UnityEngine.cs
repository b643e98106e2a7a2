// Stand-in for the Unity engine: only what src/ and play/ call. It draws and plays nothing.
using System.Reflection;
using Numerics = System.Numerics;

namespace UnityEngine;

/// <summary>
/// Only X and Z exist here, unlike Unity's full key list.
/// </summary>
public enum KeyCode { X, Z }

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }
    public override string ToString() => Engine.Format(x, y);
}

public struct Vector3
{
    internal Numerics.Vector3 v;
    public Vector3(float x, float y, float z) { v = new(x, y, z); }
    public static Vector3 operator +(Vector3 a, Vector3 b) => new() { v = a.v + b.v };
    public override string ToString() => Engine.Format(v.X, v.Y, v.Z);
}

public struct Quaternion
{
    internal Numerics.Quaternion q;
    // Degrees; about z, then x, then y.
    public static Quaternion Euler(float x, float y, float z) => new() { q = Numerics.Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180) };
    public static Vector3 operator *(Quaternion r, Vector3 v) => new() { v = Numerics.Vector3.Transform(v.v, r.q) };
    public override string ToString() => Engine.Format(q.X, q.Y, q.Z, q.W);
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

public static class Time
{
    /// <summary>
    /// This is fixed at 0.1 seconds, unlike Unity, where it is the measured length of the last
    /// frame.
    /// </summary>
    public static float deltaTime => 0.1f;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Input
{
    public static readonly Dictionary<string, float> axes = new();
    public static readonly HashSet<string> keys = new();
    /// <summary>
    /// An axis name that was never set gives 0 here, unlike Unity, which throws for an axis that is
    /// not set up.
    /// </summary>
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
    public static bool GetKeyDown(KeyCode key) => keys.Contains("down " + key);
    public static bool GetKeyUp(KeyCode key) => keys.Contains("up " + key);
}

public class Object
{
    /// <summary>
    /// The object is removed at once, unlike Unity, which destroys it only after the current Update
    /// loop.
    /// </summary>
    public static void Destroy(GameObject obj) => Engine.live.Remove(obj);
    public static void DontDestroyOnLoad(GameObject target) => target.kept = true;
}

public class GameObject : Object
{
    public string name, tag;
    internal bool kept;
    internal readonly List<Component> parts = new();
    public GameObject(string name, string tag = null)
    {
        this.name = name;
        this.tag = tag;
        AddComponent<Transform>();
        Engine.live.Add(this);
    }
    public Transform transform => GetComponent<Transform>();
    public static implicit operator bool(GameObject o) => Engine.live.Contains(o);
    public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new()
    {
        var part = new T { gameObject = this };
        parts.RemoveAll(p => p is Transform && part is Transform);
        parts.Add(part);
        return part;
    }
}

public class Component : Object
{
    public GameObject gameObject { get; init; }
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.Euler(0, 0, 0);
    public Vector3 localScale = new(1, 1, 1);
    public void Rotate(float xAngle, float yAngle, float zAngle) => rotation.q *= Quaternion.Euler(xAngle, yAngle, zAngle).q;
}

public class RectTransform : Transform
{
    public Vector2 sizeDelta;
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class Collider : Component
{
}

public class Collision
{
    public GameObject gameObject;
}

public class Animator : Behaviour
{
}

public class AudioSource : Behaviour
{
    public void Play() => Console.WriteLine(gameObject.name + ": sound plays");
}

public class MonoBehaviour : Behaviour
{
    public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.repeats.Add((this, methodName, Engine.now + time, repeatRate));
}

// The player loop: the live objects of the open scene, and the frames that call their scripts by name.
public static class Engine
{
    public static readonly List<GameObject> live = new();
    internal static readonly List<(MonoBehaviour script, string method, float due, float rate)> repeats = new();
    internal static float now;
    static readonly HashSet<MonoBehaviour> started = new();

    public static void Frame()
    {
        now += Time.deltaTime;
        Scripts().Where(started.Add).ToList().ForEach(s => Call(s, "Start"));
        Scripts().ForEach(s => Call(s, "Update"));
        for (int i = 0; i < repeats.Count; i++)
        {
            var r = repeats[i];
            if (r.due <= now + Time.deltaTime / 2)
            {
                repeats[i] = r with { due = r.due + r.rate };
                Call(r.script, r.method);
            }
        }
        Scripts().ForEach(s => Call(s, "LateUpdate"));
        Input.axes.Clear();
        Input.keys.Clear();
    }

    public static void Send(GameObject target, string message, object argument) => target.parts.OfType<MonoBehaviour>().ToList().ForEach(s => Call(s, message, argument));

    // Two decimals, as (x, y, z); -0.00 shows as 0.00.
    public static string Format(params float[] values) => "(" + string.Join(", ", values.Select(v => (MathF.Round(v, 2) + 0f).ToString("F2"))) + ")";

    static List<MonoBehaviour> Scripts() => live.SelectMany(o => o.parts).OfType<MonoBehaviour>().ToList();

    static void Call(MonoBehaviour script, string method, params object[] arguments)
    {
        if (live.Contains(script.gameObject))
        {
            // This calls Start, Update and LateUpdate even when enabled is false, unlike Unity,
            // which skips them for disabled behaviours.
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, arguments);
        }
    }
}

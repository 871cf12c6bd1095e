// Stand-in for the Unity engine, which cannot be had here: only what the scripts and Program.cs call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public override string ToString() => $"({x}, {y}, {z})";
}

public struct Color { public static Color green; }

public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

// Drawing is the renderer's: nothing is drawn here.
public static class Debug { public static void DrawRay(Vector3 start, Vector3 dir, Color color) { } }

public static class Time { public static float timeScale = 1, deltaTime; }

public static class PlayerPrefs
{
    static readonly Dictionary<string, int> ints = new();
    public static int GetInt(string key) => ints.GetValueOrDefault(key);
    public static void SetInt(string key, int value) => ints[key] = value;
}

public static class Input
{
    public static Vector3 mousePosition;
    public static readonly bool[] mouseButtons = new bool[3];
    public static bool GetMouseButton(int button) => mouseButtons[button];
}

// A fixed camera at the origin looking along +z, one world unit to a screen pixel.
public class Camera
{
    public static readonly Camera main = new();
    public float nearClipPlane = 0.3f, farClipPlane = 1000;
    public Vector3 ScreenToWorldPoint(Vector3 position) => position;
}

public class GameObject
{
    internal static readonly List<GameObject> all = new();
    internal readonly List<Component> components = new();
    public string tag;
    public readonly Transform transform;
    public bool activeSelf { get; private set; } = true;
    public bool activeInHierarchy => activeSelf && (transform.parent?.gameObject.activeInHierarchy ?? true);

    public GameObject() { transform = new Transform { gameObject = this }; all.Add(this); }
    /// <summary>
    /// Unlike Unity, changing the active state here calls no OnEnable or OnDisable.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
    /// <summary>
    /// Transform is never added to the components list, so GetComponent&lt;Transform&gt;() gives
    /// null here, while Unity returns the object's transform.
    /// </summary>
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    internal static List<T> Active<T>() => all.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();
}

public class Component
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
}

public class Transform : Component
{
    public Vector3 position, localEulerAngles;
    readonly List<Transform> children = new();
    Transform parentTransform;
    /// <summary>
    /// Unity lets null detach an object and drops it from its old parent; here null throws, and the
    /// old parent keeps the child in its list.
    /// </summary>
    public Transform parent { get => parentTransform; set { parentTransform = value; value.children.Add(this); } }
    public Transform GetChild(int index) => children[index];
}

// A sphere around its transform.
public class Collider : Component { public float radius; }

public struct RaycastHit
{
    public Collider collider;
    public Transform transform => collider.transform;
}

public static class Physics
{
    // The nearest active collider that the ray meets ahead of its origin, at any distance.
    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit)
    {
        hit = default;
        float nearest = float.PositiveInfinity, a = Dot(direction, direction);
        foreach (var collider in GameObject.Active<Collider>())
        {
            Vector3 m = origin - collider.transform.position;
            float b = Dot(m, direction), d = b * b - a * (Dot(m, m) - collider.radius * collider.radius);
            if (d < 0) continue;
            float t = (-b - MathF.Sqrt(d)) / a;
            // The far root makes a ray that starts inside a sphere hit it, while Unity's Raycast
            // ignores colliders that contain the origin.
            if (t < 0) t = (-b + MathF.Sqrt(d)) / a;
            if (t >= 0 && t < nearest) { nearest = t; hit.collider = collider; }
        }
        return hit.collider != null;
    }

    static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
}

public class MonoBehaviour : Component
{
    bool started;

    public static void print(object message) => Console.WriteLine(message);

    // The player loop: one frame of dt seconds, Start once then Update on each active behaviour.
    public static void RunFrame(float dt)
    {
        Time.deltaTime = dt * Time.timeScale;
        var active = GameObject.Active<MonoBehaviour>();
        foreach (var behaviour in active.Where(b => !b.started)) { behaviour.started = true; behaviour.Call("Start"); }
        foreach (var behaviour in active) behaviour.Call("Update");
    }

    void Call(string name) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
}

public static class Application
{
    public static string loadedLevelName;

    // Unloads the current scene's objects; the host builds the named scene next.
    public static void LoadLevel(string name) { GameObject.all.Clear(); loadedLevelName = name; }
}

// Stands in for the Unity engine: the members that src/ calls, and what example/Host.cs needs to run the frames.
using System.Reflection;

namespace UnityEngine;

public record struct Vector2(float x, float y)
{
    public static Vector2 zero => new();
    public static Vector2 up => new(0, 1);
    public static Vector2 operator *(Vector2 v, float f) => new(v.x * f, v.y * f);
}
public record struct Vector3(float x, float y, float z);
public struct Quaternion { public static Quaternion identity => new(); }
public enum KeyCode { M, UpArrow, DownArrow }

public static class Time
{
    public static float timeScale = 1;
    /// <summary>
    /// Each frame counts as a fixed sixtieth of a second scaled by timeScale, while Unity measures
    /// the real time the last frame took.
    /// </summary>
    public static float deltaTime => timeScale / 60;
}

public static class Input
{
    // What is pressed for one frame: a KeyCode, or a mouse button's number.
    public static object pressed;
    public static bool GetKeyDown(KeyCode key) => Equals(pressed, key);
    public static bool GetMouseButtonDown(int button) => Equals(pressed, button);
}

public static class Application { public static void Quit() => Environment.Exit(0); }

public class Object
{
    public static void Destroy(GameObject obj, float t = 0) => GameObject.due.Add((obj, GameObject.time + t));
    public static void DontDestroyOnLoad(GameObject obj) => obj.kept = true;
    /// <summary>
    /// Builds a new object from the original's recipe instead of cloning the original as Unity
    /// does, and ignores the rotation.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = original.recipe();
        copy.transform.position = position;
        return copy;
    }
}

public class GameObject : Object
{
    public static List<GameObject> all = new();
    internal static List<(GameObject obj, float at)> due = new();
    internal static float time;
    internal Func<GameObject> recipe;
    internal bool kept;
    List<Component> components = new();
    public string tag;
    public bool activeSelf = true;
    public Transform transform;

    public GameObject()
    {
        all.Add(this);
        transform = AddComponent(new Transform());
    }
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>(T component) where T : Component
    {
        component.gameObject = this;
        components.Add(component);
        component.SendMessage("Awake");
        return component;
    }

    public static void Frame()
    {
        var active = all.Where(o => o.activeSelf).ToList();
        foreach (var b in active.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => !b.started).ToList())
        {
            b.started = true;
            b.SendMessage("Start");
        }
        // Update goes to every component on an active object, not only to MonoBehaviours as in
        // Unity.
        foreach (var c in active.SelectMany(o => o.components).ToList()) c.SendMessage("Update");
        Input.pressed = null;
        time += Time.deltaTime;
        foreach (var d in due.Where(d => d.at <= time).ToList())
        {
            all.Remove(d.obj);
            due.Remove(d);
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public void SendMessage(string name, object value = null)
    {
        var method = GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        method?.Invoke(this, method.GetParameters().Length > 0 ? [value] : null);
    }
}
public class MonoBehaviour : Component { internal bool started; }

public class Transform : Component
{
    List<Transform> children = new();
    public Vector3 position;
    public float angle;
    // The child keeps its world rotation: its angle is then taken less the parent's.
    public Transform parent { get; set { field = value; value.children.Add(this); angle -= value.angle; } }
    public Transform GetChild(int i) => children[i];
    public void Rotate(Vector3 eulers) => angle += eulers.z;
}

public class Rigidbody2D : Component { public Vector2 velocity; }
public class Collider2D : Component { }
public class Collision2D { public GameObject gameObject; }
// No renderer and no sound device: these have nothing to drive.
public class Animator : Component { public void SetTrigger(string name) { } }
public class AudioSource : Component
{
    public AudioClip clip;
    public bool mute;
    public float volume { get; set => field = Math.Clamp(value, 0, 1); } = 1;
    public void Play() { }
    public void PlayOneShot(AudioClip clip) { }
}
public class AudioClip { }
public class Sprite { }

// Stands in for the Unity engine, not rebuilt: what src/ and the start call, with no drawing and no collision.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
/// <summary>Holds the scene.</summary>
public class Object
{
    internal static List<GameObject> objects = new();
    public static T[] FindObjectsOfType<T>() => objects.SelectMany(o => o.components).OfType<T>().ToArray();
    /// <summary>
    /// Removes the object at once, so the rest of the frame skips it, unlike Unity, which destroys
    /// only after the current update loop.
    /// </summary>
    public static void Destroy(GameObject obj) => objects.Remove(obj);

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject { transform = { position = position } };
        copy.components.AddRange(original.components.Select(c => (MonoBehaviour)c.MemberwiseClone()));
        foreach (var c in copy.components)
            foreach (var f in c.GetType().GetFields().Where(f => f.GetValue(c) == original))
                f.SetValue(c, copy);
        return copy;
    }
}

/// <summary>An object, in the scene or not.</summary>
public class GameObject : Object
{
    internal List<MonoBehaviour> components = new();
    internal bool started, visible;
    public Transform transform = new();

    public GameObject(bool prefab = false)
    {
        if (!prefab) objects.Add(this);
    }

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }

    public void SendMessage(string methodName, object value = null)
    {
        foreach (var c in components)
            c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, value == null ? null : [value]);
    }
}

public class MonoBehaviour : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class ScriptableObject;

public class Texture2D;

public class Transform
{
    public Vector3 position;
    public void Translate(Vector3 t) => position = new(position.x + t.x, position.y + t.y, position.z + t.z);
}

public record struct Vector2(float x, float y)
{
    public static Vector2 up = new(0, 1);
    public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d);
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
}

public record struct Vector3(float x, float y, float z)
{
    public override string ToString() => $"({x:F2}, {y:F2})";
}

public struct Quaternion
{
    public static Quaternion identity;
}

/// <summary>Plays frames.</summary>
public static class Time
{
    public static float deltaTime;

    public static void Frame(float deltaTime, KeyCode released = KeyCode.None)
    {
        (Time.deltaTime, Input.released) = (deltaTime, released);
        IEnumerable<GameObject> Live() => Object.objects.ToArray().Where(Object.objects.Contains);
        foreach (var o in Live())
        {
            if (!o.started) o.SendMessage("Start");
            o.started = true;
            o.SendMessage("Update");
        }
        foreach (var o in Live())
        {
            var p = o.transform.position;
            // Visibility is a fixed box around the origin here, unlike Unity, which ties it to
            // renderers seen by a camera.
            var visible = Math.Abs(p.x) <= 8.9f && Math.Abs(p.y) <= 5;
            if (o.visible && !visible) o.SendMessage("OnBecameInvisible");
            o.visible = visible;
        }
    }
}

public static class Random
{
    public static float Range(float min, float max) => min + (float)System.Random.Shared.NextDouble() * (max - min);
}

public enum KeyCode { None, Space }

public static class Input
{
    internal static KeyCode released;
    public static bool GetKeyUp(KeyCode key) => key == released;
}

public enum ForceMode2D { Impulse }

/// <summary>A body of mass 1 under gravity.</summary>
public class Rigidbody2D : MonoBehaviour
{
    public Vector2 velocity;
    public void AddForce(Vector2 force, ForceMode2D mode) => velocity = new(velocity.x + force.x, velocity.y + force.y);

    void Update()
    {
        velocity.y -= 9.81f * Time.deltaTime;
        transform.Translate(velocity * Time.deltaTime);
    }
}

public class Animator : MonoBehaviour
{
    /// <summary>
    /// Does nothing here, unlike Unity, which sets the trigger.
    /// </summary>
    public void SetTrigger(string name)
    {
    }
}

public class Collision2D;

public static class Application
{
    public static bool isPlaying = true;
    public static void Quit() => isPlaying = false;
}

public class UnityEvent
{
    Action calls;
    public void AddListener(Action call) => calls += call;
    /// <summary>
    /// Throws when no listener was added, unlike Unity, which then does nothing.
    /// </summary>
    public void Invoke() => calls();
}
}

namespace UnityEngine.SceneManagement
{
public record struct Scene(int buildIndex);

/// <summary>Builds scenes as the start registers them.</summary>
public static class SceneManager
{
    internal static Action[] scenes;
    static int active;
    public static Scene GetActiveScene() => new(active);

    public static void LoadScene(int sceneBuildIndex)
    {
        // Rebuilds the scene at once, unlike Unity, which finishes a LoadScene call in the next
        // frame.
        Object.objects.Clear();
        scenes[active = sceneBuildIndex]();
    }
}
}

namespace UnityEngine.UI
{
public class Button : MonoBehaviour
{
    public UnityEvent onClick = new();
}

public class Text
{
    public string text;
}
}

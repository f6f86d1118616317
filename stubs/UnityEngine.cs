// Unityの代わり
using System.Numerics;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute;

public enum Space { Self, World }

public enum KeyCode { Escape }

public record struct Vector2(float x, float y)
{
    public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);

    public static Vector2 operator *(Vector2 a, float b) => new(a.x * b, a.y * b);
}

public static class Time
{
    public static float deltaTime;

    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.components).ToList().ForEach(component => component.Tick());
        Input.down = null;
    }
}

public static class Random
{
    /// <summary>
    /// NextSingle excludes 1, so max is never returned, unlike Unity's float Range, which includes
    /// max.
    /// </summary>
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public static class Input
{
    public static KeyCode? down;

    public static bool GetKeyDown(KeyCode key) => key == down;
}

public static class Application
{
    public static bool hasQuit;

    public static void Quit() => hasQuit = true;
}

public class Object
{
    public static GameObject Instantiate(GameObject original)
    {
        // The copy always starts active here, whereas a Unity clone keeps the original's active
        // state.
        var copy = new GameObject { layer = original.layer, transform = (Transform)original.transform.MemberwiseClone() };
        original.components.ForEach(component => copy.Add((Component)component.MemberwiseClone()));
        return copy;
    }

    /// <summary>
    /// Removal is immediate here; Unity delays destruction until after the current Update loop.
    /// </summary>
    public static void Destroy(GameObject gameObject) => GameObject.scene.Remove(gameObject);
}

public class GameObject
{
    public static List<GameObject> scene = [];
    public List<Component> components = [];
    public Transform transform = new();
    public int layer;
    public bool activeSelf = true;

    public GameObject() => scene.Add(this);

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new() => Add(new T());

    internal T Add<T>(T component) where T : Component
    {
        component.gameObject = this;
        components.Add(component);
        return component;
    }
}

public class Component : Object
{
    public GameObject gameObject;

    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();

    internal virtual void Tick()
    {
    }
}

public class MonoBehaviour : Component
{
    bool started;

    internal override void Tick()
    {
        if (!started)
        {
            started = true;
            Call("Start");
        }
        Call("Update");
    }

    /// <summary>
    /// Only non-public Start and Update are found; Unity calls them whatever their access.
    /// </summary>
    void Call(string name) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
}

public class Transform : Object
{
    public Vector2 position;
    public Matrix4x4 rotation = Matrix4x4.Identity;

    public Vector2 right => new(rotation.M11, rotation.M12);

    public void Rotate(float x, float y, float z, Space relativeTo)
    {
        var turn = Matrix4x4.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180);
        rotation = relativeTo == Space.Self ? turn * rotation : rotation * turn;
    }
}

public class Rigidbody2D : Component
{
    Vector2 velocity;

    public void AddForce(Vector2 force) => velocity += force * 0.02f;

    internal override void Tick()
    {
        velocity.y -= 9.81f * Time.deltaTime;
        transform.position += velocity * Time.deltaTime;
    }
}

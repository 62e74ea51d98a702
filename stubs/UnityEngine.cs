// Stand-in for the Unity engine: only what the scripts and the example call.
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Math3D
{
    extension(Vector3)
    {
        public static Vector3 forward => Vector3.UnitZ;

        public static Vector3 RotateTowards(Vector3 current, Vector3 target, float maxRadiansDelta, float maxMagnitudeDelta)
        {
            float from = current.Length(), to = target.Length();
            Vector3 a = current / from, b = target / to;
            float length = from + Math.Clamp(to - from, -maxMagnitudeDelta, maxMagnitudeDelta);
            if (MathF.Acos(Math.Clamp(Vector3.Dot(a, b), -1, 1)) <= maxRadiansDelta) return b * length;
            Vector3 axis = Vector3.Cross(a, b);
            if (axis.LengthSquared() < 1e-12f) axis = MathF.Abs(a.Y) < .9f ? Vector3.UnitY : Vector3.UnitX;
            return Vector3.Transform(a, Quaternion.CreateFromAxisAngle(Vector3.Normalize(axis), maxRadiansDelta)) * length;
        }
    }

    extension(Quaternion)
    {
        public static Quaternion LookRotation(Vector3 f) =>
            Quaternion.CreateFromYawPitchRoll(MathF.Atan2(f.X, f.Z), MathF.Atan2(-f.Y, MathF.Sqrt(f.X * f.X + f.Z * f.Z)), 0);
    }
}

public class Object
{
    public static List<GameObject> scene = new();

    /// <summary>
    /// Removes the object at once, unlike Unity, which destroys it after the current frame's
    /// updates.
    /// </summary>
    public static void Destroy(GameObject obj) => scene.Remove(obj);

    public static T FindObjectOfType<T>() => scene.SelectMany(g => g.components).OfType<T>().FirstOrDefault();
}

public class GameObject : Object
{
    internal List<Component> components = new();
    public string tag;
    public bool activeSelf = true;
    public Transform transform = new();

    public GameObject() => scene.Add(this);

    /// <summary>
    /// Only sets the flag, unlike Unity, which also calls OnEnable or OnDisable and stops updating
    /// an inactive object.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SendMessage(string methodName, object value = null)
    {
        foreach (var c in components)
            c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(c, value == null ? null : new[] { value });
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;

    public bool CompareTag(string tag) => this.tag == tag;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Collider : Component { }

public class MonoBehaviour : Component
{
    public static void print(object message) => Console.WriteLine(message);
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.Identity;
    public Vector3 forward => Vector3.Transform(Vector3.UnitZ, rotation);

    public void Translate(Vector3 translation) => position += Vector3.Transform(translation, rotation);
}

public static class Time
{
    /// <summary>
    /// Fixed step, unlike Unity, where deltaTime is the measured length of the last frame.
    /// </summary>
    public static float deltaTime = .1f, timeScale = 1;
}

public class TextAreaAttribute : Attribute
{
    public TextAreaAttribute(int minLines, int maxLines) { }
}

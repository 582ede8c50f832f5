// A plain stand-in for the Unity engine, with no physics.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z)
    {
        (this.x, this.y, this.z) = (x, y, z);
    }

    public static Vector3 zero => new Vector3();
    public static Vector3 up => new Vector3(0, 1, 0);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public static Vector3 operator /(Vector3 a, float d) => a * (1 / d);
}

public static class Mathf
{
    public const float PI = MathF.PI;
    public static float Abs(float f) => MathF.Abs(f);
    public static float Sin(float f) => MathF.Sin(f);
}

public static class Time
{
    public static float time;
}

public class SerializeField : Attribute
{
}

public class RequireComponent : Attribute
{
    public RequireComponent(Type type)
    {
    }
}

public class Mesh
{
}

public class GameObject
{
    private readonly List<Component> _components = new();

    public readonly Transform transform;

    public GameObject()
    {
        transform = AddComponent<Transform>();
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        _components.Add(component);
        return component;
    }

    public T GetComponent<T>() where T : Component => (T)_components.Find(c => c is T);
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

    public void SendMessage(string methodName) =>
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
}

public class MonoBehaviour : Component
{
}

public class Transform : Component
{
    /// <summary>
    /// Position is a field here, so its parts can be set one by one; in Unity it is a property, and
    /// code that does that won't compile.
    /// </summary>
    public Vector3 position;

    public Vector3 TransformPoint(Vector3 point) => point + position;
    public Vector3 InverseTransformPoint(Vector3 point) => point - position;
}

public class Rigidbody : Component
{
    public float drag, angularDrag;
    public Vector3 force;

    /// <summary>
    /// Only adds up the force and ignores position, so there is no torque; Unity also turns the
    /// body.
    /// </summary>
    public void AddForceAtPosition(Vector3 force, Vector3 position) => this.force += force;
}

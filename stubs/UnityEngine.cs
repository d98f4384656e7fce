// Stand-in for Unity: what gameScript and Host call; the camera passes points through.
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour
{
    public void SendMessage(string methodName) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
}

public class GameObject
{
    public Transform transform = new Transform();
    object component;
    public T GetComponent<T>() => (T)component;
    public T AddComponent<T>() where T : Rigidbody, new() => (T)(component = new T { transform = transform });
}

public class Transform
{
    public Vector3 position;
}

public class Rigidbody
{
    public Vector3 velocity;
    public Transform transform;
    /// <summary>
    /// True only at exactly zero velocity, unlike Unity, which sleeps a body once its energy drops
    /// below a threshold.
    /// </summary>
    public bool IsSleeping() => velocity.Equals(new Vector3());
}

public class Camera
{
    /// <summary>
    /// Gives the point back unchanged, unlike Unity, which projects it to screen pixels.
    /// </summary>
    public Vector3 WorldToScreenPoint(Vector3 position) => position;
}

public struct Vector2
{
    public float x, y;
    public static implicit operator Vector2(Vector3 v) => new Vector2 { x = v.x, y = v.y };
    public override string ToString() => $"({x}, {y})";
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public override string ToString() => $"({x}, {y}, {z})";
}

public static class Debug
{
    public static void Log(object message) => System.Console.WriteLine(message);
}

public static class Input
{
    public static bool multiTouchEnabled;
    public static Touch[] touches;
    public static int touchCount => touches.Length;
}

public struct Touch
{
    public TouchPhase phase;
    public Vector2 position;
}

public enum TouchPhase
{
    Began, Ended, Canceled
}

// A stand-in for the Unity engine.
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector2
{
    public float x, y;
}

public struct Vector3
{
    public float x, y, z;
}

public class Transform
{
    public Vector3 position;
}

public class Rigidbody2D
{
    public Vector2 velocity;
}

public class AudioClip
{
}

public class Collision2D
{
}

public enum KeyCode
{
    W, S, Return, UpArrow, DownArrow
}

public class MonoBehaviour
{
    public Transform transform = new();

    /// <summary>
    /// Unity also reaches other components and public methods, and only logs a missing receiver;
    /// this stub finds only this object's non-public methods and throws otherwise.
    /// </summary>
    public void SendMessage(string methodName, object value = null)
    {
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(this, value == null ? null : new[] { value });
    }
}

public static class Time
{
    public static float deltaTime;
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Mathf
{
    public static float Lerp(float a, float b, float t) => a + (b - a) * System.Math.Clamp(t, 0f, 1f);
}

public static class Input
{
    public static string[] heldKeys;

    public static bool GetKey(KeyCode key) => heldKeys.Contains(key.ToString());
}

public static class AudioSource
{
    public static AudioClip lastClip;
    public static Vector3 lastPosition;

    public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => (lastClip, lastPosition) = (clip, position);
}

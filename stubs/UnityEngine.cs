// Stand-in for the Unity engine: what the scripts and the start call; there are no frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    /// <summary>
    /// Only null counts as false here; Unity also treats destroyed objects as false.
    /// </summary>
    public static implicit operator bool(Object o)
    {
        return o != null;
    }
}

public class Component : Object
{
    public GameObject gameObject;

    public Transform transform
    {
        get { return gameObject.transform; }
    }

    public T GetComponent<T>()
    {
        return gameObject.GetComponent<T>();
    }
}

public class MonoBehaviour : Component
{
    /// <summary>
    /// Runs the whole routine at once and ignores what it yields, unlike Unity, which steps it
    /// across frames.
    /// </summary>
    public void StartCoroutine(IEnumerator routine)
    {
        while (routine.MoveNext())
        {
        }
    }
}

public class GameObject : Object
{
    List<Component> components = new List<Component>();
    public Transform transform;
    public bool activeSelf = true;

    public GameObject()
    {
        transform = AddComponent<Transform>();
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T();
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public T GetComponent<T>()
    {
        return components.OfType<T>().FirstOrDefault();
    }

    public void SetActive(bool value)
    {
        if (value != activeSelf)
        {
            activeSelf = value;
            SendMessage(value ? "OnEnable" : "OnDisable");
        }
    }

    public void SendMessage(string methodName)
    {
        foreach (var component in components.ToArray())
        {
            var method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (method != null)
            {
                method.Invoke(component, null);
            }
        }
    }
}

public class Transform : Component
{
    public Vector3 position;

    public Vector3 localPosition
    {
        get { return position; }
        // Always equals position and ignores any parent, unlike Unity.
        set { position = value; }
    }
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public static Vector3 operator +(Vector3 a, Vector3 b)
    {
        return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public static float Distance(Vector3 a, Vector3 b)
    {
        return MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
    }
}

public static class Mathf
{
    public const float PI = MathF.PI;

    public static float Sin(float f)
    {
        return MathF.Sin(f);
    }

    public static float Cos(float f)
    {
        return MathF.Cos(f);
    }
}

public class Animator : Component
{
    public List<string> triggers = new List<string>();

    public void SetTrigger(string name)
    {
        triggers.Add(name);
    }
}

public class AudioClip : Object
{
}

public class AudioSource : Component
{
    public bool isPlaying;

    public void Play()
    {
        isPlaying = true;
    }

    public void Stop()
    {
        isPlaying = false;
    }

    /// <summary>
    /// Plays nothing here, unlike Unity, which plays the clip.
    /// </summary>
    public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
    {
    }
}

public static class AudioListener
{
    public static float volume = 1;
}

public class Camera : Component
{
    public static Camera main;
}

public enum NetworkReachability
{
    NotReachable,
    ReachableViaLocalAreaNetwork
}

public static class Application
{
    public static NetworkReachability internetReachability = NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
}

public static class PlayerPrefs
{
    const string file = "PlayerPrefs.txt";
    static Dictionary<string, int> values = File.Exists(file)
        ? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
        : new Dictionary<string, int>();

    public static int GetInt(string key, int defaultValue = 0)
    {
        int value;
        return values.TryGetValue(key, out value) ? value : defaultValue;
    }

    public static void SetInt(string key, int value)
    {
        values[key] = value;
    }

    public static void DeleteAll()
    {
        values.Clear();
    }

    public static void Save()
    {
        File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
    }
}

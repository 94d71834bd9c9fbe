// Stands in for the Unity engine: the members the scripts call, and the engine's side that example/Play.cs drives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector2 {
    public float x, y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }
    public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
}

public struct Vector3 {
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
}

// A rotation; only turns about z are handled
public struct Quaternion {
    public float x, y, z, w;
    public static Quaternion identity => new Quaternion { w = 1 };
}

public static class Mathf {
    public static float Sin(float f) => MathF.Sin(f);
    public static float Cos(float f) => MathF.Cos(f);
}

public static class Random {
    static System.Random rng = new();
    public static int Range(int min, int max) => rng.Next(min, max);
    public static float value => rng.NextSingle();
}

public static class Time {
    public static float deltaTime;
}

public enum KeyCode { LeftControl }

// The keyboard: axes held and keys pressed this frame, set by whoever runs the frames
public static class Input {
    public static Dictionary<string, float> axes = new();
    public static HashSet<KeyCode> pressed = new();
    /// <summary>
    /// An axis that was never set gives 0 here, unlike Unity, which throws.
    /// </summary>
    public static float GetAxis(string name) => axes.GetValueOrDefault(name);
    public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
}

public static class Debug {
    public static void Log(object message) => Console.WriteLine(message);
}

public class Object {
    // Copies original's whole object into play and returns the matching copy
    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
        var part = original as Component;
        var source = part?.gameObject ?? original as GameObject;
        var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, components = source.components.Select(c => (Component)c.MemberwiseClone()).ToList() };
        copy.components.ForEach(c => c.gameObject = copy);
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        Engine.objects.Add(copy);
        return (T)(part == null ? copy : (Object)copy.components[source.components.IndexOf(part)]);
    }

    // Out of play
    public static void Destroy(GameObject obj) => Engine.objects.Remove(obj);
}

public class GameObject : Object {
    public string name;
    public string tag;
    public List<Component> components = new();

    public GameObject(string name) {
        this.name = name;
        AddComponent<Transform>();
    }

    public Transform transform => (Transform)components[0];

    public T AddComponent<T>() where T : Component, new() {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }

    public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

    // Tells each script that it touches other
    internal void Touch(Collider2D other, bool trigger) {
        foreach (var m in components.OfType<MonoBehaviour>()) m.Call(trigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D", trigger ? other : new Collision2D());
    }
}

public class Component : Object {
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public class Transform : Component {
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;

    // Moves in the object's own space
    public void Translate(Vector3 v) {
        float c = rotation.w * rotation.w - rotation.z * rotation.z, s = 2 * rotation.w * rotation.z;
        position = new Vector3(position.x + v.x * c - v.y * s, position.y + v.x * s + v.y * c, position.z + v.z);
    }

    public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

    // Turns about the object's own z axis by z degrees
    public void Rotate(float x, float y, float z) {
        float s = MathF.Sin(z * MathF.PI / 360), c = MathF.Cos(z * MathF.PI / 360);
        rotation = new Quaternion { z = rotation.w * s + rotation.z * c, w = rotation.w * c - rotation.z * s };
    }
}

public class MonoBehaviour : Component {
    internal bool started;

    // Calls the script's method of that name, private or not, as Unity does
    internal void Call(string method, params object[] args) {
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
    }
}

// A circle for 2D contacts
public class Collider2D : Component {
    public float radius = 0.5F;
    public bool isTrigger;
}

public class Collision2D { }

public class GUIText : Component {
    public string text;
}

// The engine's side: the objects in play and one frame
public static class Engine {
    public static List<GameObject> objects = new();
    static HashSet<(Collider2D, Collider2D)> touching = new();

    public static void Frame(float deltaTime) {
        Time.deltaTime = deltaTime;
        // Each script's Start once before its first Update, then Update
        foreach (var m in objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList()) {
            if (!objects.Contains(m.gameObject)) continue;
            if (!m.started) m.Call("Start");
            m.started = true;
            m.Call("Update");
        }
        Input.pressed.Clear();
        // The pairs of colliders that overlap now
        var colliders = objects.SelectMany(o => o.components.OfType<Collider2D>()).ToList();
        var now = new HashSet<(Collider2D, Collider2D)>();
        for (int i = 0; i < colliders.Count; i++)
            for (int j = i + 1; j < colliders.Count; j++) {
                Vector3 a = colliders[i].transform.position, b = colliders[j].transform.position;
                // Any two colliders in play can meet here, while Unity sends contact messages only
                // when at least one has a Rigidbody2D.
                if (float.Hypot(a.x - b.x, a.y - b.y) < colliders[i].radius + colliders[j].radius)
                    now.Add((colliders[i], colliders[j]));
            }
        // Tell both sides of each pair that has just started to overlap
        foreach (var (a, b) in now.Except(touching)) {
            a.gameObject.Touch(b, a.isTrigger || b.isTrigger);
            b.gameObject.Touch(a, a.isTrigger || b.isTrigger);
        }
        touching = now;
    }
}

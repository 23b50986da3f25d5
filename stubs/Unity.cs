// Stand-in for the Unity engine (the host): the members src/ calls, and Engine.Frame to run frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public static class Engine {
  internal static List<GameObject> objects = new();
  internal static List<(MonoBehaviour target, string method, float at)> invokes = new();

  public static void Reset () {
    objects.ToList().ForEach(Object.Destroy);
    invokes.Clear();
    PlayerPrefs.ints.Clear();
    Time.timeScale = 1;
    Time.unscaledTime = Time.time = 0;
    Application.openedURL = SceneManager.loadedScene = null;
  }

  public static void Frame (float seconds, int count = 1) {
    for (int n = 0; n < count; n++) {
      Time.unscaledTime += Time.unscaledDeltaTime = seconds;
      Time.time += Time.deltaTime;
      var live = objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
      foreach (var b in live.Where(b => !b.started)) {
        b.started = true;
        Call(b, "Start");
      }
      live.ForEach(b => Call(b, "Update"));
      foreach (var i in invokes.Where(i => i.at <= Time.time).ToList()) {
        invokes.Remove(i);
        Call(i.target, i.method);
      }
      live.ForEach(b => b.routines.RemoveAll(c => !c.Step()));
      live.ForEach(b => Call(b, "OnGUI"));
    }
  }

  internal static void Call (Object target, string method, object arg = null) {
    var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
    if (target)
      m?.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg });
  }
}

public class Object {
  internal bool destroyed;
  public string name;

  public static implicit operator bool (Object o) => o is not null && !o.destroyed;

  /// <summary>
  /// Destruction is immediate here, right after OnDestroy is called; Unity defers the actual
  /// destruction until after the current frame's update loop.
  /// </summary>
  public static void Destroy (Object o) {
    Engine.Call(o, "OnDestroy");
    if (o is GameObject g) {
      Engine.objects.Remove(g);
      g.components.ForEach(Destroy);
    }
    o.destroyed = true;
  }

  /// <summary>
  /// Inactive objects are searched too here, unlike Unity's FindObjectOfType, which skips inactive
  /// ones by default.
  /// </summary>
  public static T FindObjectOfType<T> () => Engine.objects.SelectMany(o => o.components).OfType<T>().FirstOrDefault();
}

public class GameObject : Object {
  public string tag;
  public Transform transform;
  public bool activeSelf { get; private set; } = true;
  internal List<Component> components = new();

  public GameObject (string name) {
    this.name = name;
    Engine.objects.Add(this);
    transform = AddComponent<Transform>();
  }

  public T AddComponent<T> () where T : Component, new() {
    var c = new T { gameObject = this };
    components.Add(c);
    // Awake runs even when the GameObject is inactive, unlike Unity, which waits until the object
    // is first activated.
    Engine.Call(c, "Awake");
    if (activeSelf)
      Engine.Call(c, "OnEnable");
    return c;
  }

  public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();

  public void SetActive (bool value) {
    if (value == activeSelf)
      return;
    activeSelf = value;
    foreach (var b in components.OfType<MonoBehaviour>()) {
      if (!value)
        b.routines.Clear();
      Engine.Call(b, value ? "OnEnable" : "OnDisable");
    }
  }

  public void SendMessage (string method, object value) => components.ForEach(c => Engine.Call(c, method, value));
}

public class Component : Object {
  public GameObject gameObject;
  public Transform transform => gameObject.transform;
  public T GetComponent<T> () => gameObject.GetComponent<T>();
}

public class Transform : Component {
  public Vector3 position, localEulerAngles, localScale = Vector3.one;
  /// <summary>
  /// Here localPosition is the same field as position; in Unity they differ once a Transform has a
  /// parent.
  /// </summary>
  public Vector3 localPosition { get => position; set => position = value; }

  // Unity turns about z, then x, then y.
  public Vector3 forward {
    get {
      var r = localEulerAngles * (MathF.PI / 180);
      return new Vector3(MathF.Cos(r.x) * MathF.Sin(r.y), -MathF.Sin(r.x), MathF.Cos(r.x) * MathF.Cos(r.y));
    }
  }
}

public class MonoBehaviour : Component {
  internal bool started;
  internal List<Coroutine> routines = new();

  public Coroutine StartCoroutine (IEnumerator routine) {
    var c = new Coroutine { routine = routine };
    if (c.Step())
      routines.Add(c);
    return c;
  }

  public void Invoke (string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));
}

public class Coroutine {
  internal IEnumerator routine;
  internal bool done;

  internal bool Step () {
    if (!(routine.Current is Coroutine inner && !inner.done))
      done = !routine.MoveNext();
    return !done;
  }
}

// Perspective from the camera's position along +z: 60° vertical field of view, 16:9.
public class Camera : Component {
  const float height = 2 * 0.57735026f, width = height * 16 / 9;

  /// <summary>
  /// This takes the first object tagged MainCamera even if it is inactive, while Unity looks only
  /// at enabled cameras.
  /// </summary>
  public static Camera main => Engine.objects.FirstOrDefault(o => o.tag == "MainCamera")?.GetComponent<Camera>();

  public Vector3 WorldToViewportPoint (Vector3 p) {
    var d = p + transform.position * -1;
    return new Vector3(0.5f + d.x / (d.z * width), 0.5f + d.y / (d.z * height), d.z);
  }

  public Vector3 ViewportToWorldPoint (Vector3 v) => transform.position + new Vector3((v.x - 0.5f) * v.z * width, (v.y - 0.5f) * v.z * height, v.z);
}

public class ScriptableObject : Object {
  public static T CreateInstance<T> () where T : ScriptableObject, new() => new T();
}

public class AudioClip : Object { }
public class GUIStyle { }
public class HideInInspector : Attribute { }

public record struct Vector2 (float x, float y);

public record struct Vector3 (float x, float y, float z) {
  public static Vector3 zero => default;
  public static Vector3 one => new Vector3(1, 1, 1);
  public static Vector3 forward => new Vector3(0, 0, 1);
  public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
  public static Vector3 operator * (Vector3 a, float f) => Scale(a, new Vector3(f, f, f));
  public static Vector3 Scale (Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
  public static float Dot (Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
  public override string ToString () => $"({x:F2}, {y:F2}, {z:F2})";
}

public record struct Color (float r, float g, float b, float a = 1);
public record struct Rect (float x, float y, float width, float height);

public static class Mathf {
  public static float Clamp (float value, float min, float max) => value < min ? min : value > max ? max : value;
  public static float Clamp01 (float value) => Clamp(value, 0, 1);
  public static float Lerp (float a, float b, float t) => a + (b - a) * Clamp01(t);
  public static float Abs (float value) => Math.Abs(value);
  public static int CeilToInt (float value) => (int)Math.Ceiling(value);
}

public static class Time {
  public static float timeScale = 1, unscaledDeltaTime, unscaledTime;
  internal static float time;
  public static float deltaTime => unscaledDeltaTime * timeScale;
}

public static class Random {
  public static int Range (int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Debug {
  public static void Log (object message) => Console.WriteLine(message);
}

public static class Application {
  public static string openedURL;
  public static void OpenURL (string url) => Console.WriteLine("OpenURL " + (openedURL = url));
  public static void Quit () => Console.WriteLine("Quit");
}

public static class PlayerPrefs {
  /// <summary>
  /// Values live only in memory and are lost when the process ends, unlike Unity, which persists
  /// them.
  /// </summary>
  internal static Dictionary<string, int> ints = new();
  public static void SetInt (string key, int value) => ints[key] = value;
  public static int GetInt (string key) => ints.GetValueOrDefault(key);
}

public static class QualitySettings {
  public static int antiAliasing;
  /// <summary>
  /// Always 0 here, whereas Unity returns the current quality level.
  /// </summary>
  public static int GetQualityLevel () => 0;
}

public static class GUI {
  public static void Label (Rect position, string text, GUIStyle style) => Console.WriteLine(text);
}

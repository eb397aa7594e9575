// Plain stand-in for the Unity engine, which can't run here: what src/ calls, and PlayFrame for a host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
public class Object {
 public virtual string name { get; set; }
 /// <summary>
 /// Only null gives false here; in Unity a destroyed object also tests false.
 /// </summary>
 public static implicit operator bool(Object obj) => obj != null;
 // Nothing here is turned, so a copy takes the place alone.
 public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
  // Unity copies the original's components and children and applies the rotation; this copy has
  // only the name and position.
  var copy = new GameObject(original.name + "(Clone)"); copy.transform.position = position; return copy;
 }
 /// <summary>
 /// This removes the object from the scene at once, where Unity destroys it at the end of the
 /// frame.
 /// </summary>
 public static void DestroyObject(Object obj) => GameObject.scene.Remove(obj as GameObject);
}

public class GameObject : Object {
 public static List<GameObject> scene = new();
 internal List<Component> components = new();
 public string tag;
 public bool activeSelf = true;
 public Transform transform;
 public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); scene.Add(this); }
 public void SetActive(bool value) => activeSelf = value;
 public T AddComponent<T>() where T : Component, new() {
  var component = new T { gameObject = this }; components.Add(component); return component;
 }
 public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
 /// <summary>
 /// Inactive objects match here too; Unity's FindWithTag returns only active ones.
 /// </summary>
 public static GameObject FindWithTag(string tag) => scene.Find(g => g.tag == tag);
 public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
}

public class Component : Object {
 public GameObject gameObject;
 public Transform transform => gameObject.transform;
 public override string name => gameObject.name;
 public string tag => gameObject.tag;
 public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component {
 public Vector3 position;
 public Quaternion rotation;
 /// <summary>
 /// The direction comes back unturned, where Unity rotates it by the transform.
 /// </summary>
 public Vector3 TransformDirection(Vector3 direction) => direction;
}

// A unit box around its object.
public class Collider : Component {
 internal static IEnumerable<Collider> all => GameObject.scene.Where(g => g.activeSelf).Select(g => g.GetComponent<Collider>()).Where(c => c != null);
 internal HashSet<Collider> touching = new();
 internal bool Overlaps(Collider other) {
  Vector3 a = transform.position, b = other.transform.position;
  return other != this && Math.Abs(a.x - b.x) < 1 && Math.Abs(a.y - b.y) < 1 && Math.Abs(a.z - b.z) < 1;
 }
}

public class Rigidbody : Component { public bool isKinematic; }
public class TextMesh : Component { public string text = ""; }

public class ParticleSystem : Component { public bool isPlaying; public void Play() => isPlaying = true; public void Stop() => isPlaying = false; }

public class Camera : Component {
 public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();
 // Screen units are scene units, looking straight ahead.
 public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = transform.position + position, direction = Vector3.forward };
}

public class MonoBehaviour : Component {
 static double time;
 bool started;
 Dictionary<IEnumerator, double> routines = new();
 object Call(string method, params object[] args) =>
  GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
 public void StartCoroutine(string method) => Step((IEnumerator)Call(method));
 void Step(IEnumerator routine) {
  routines.Remove(routine); if (routine.MoveNext()) routines[routine] = time + ((WaitForSeconds)routine.Current).seconds;
 }

 // One frame: Start once, the coroutines that are due, Update, then OnTriggerEnter on a new overlap.
 public static void PlayFrame(float seconds) {
  time += seconds;
  var scripts = GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
  foreach (var s in scripts.Where(s => !s.started)) { s.started = true; s.Call("Start"); }
  foreach (var s in scripts)
   foreach (var r in s.routines.Where(r => r.Value <= time).ToList()) s.Step(r.Key);
  foreach (var s in scripts) s.Call("Update");
  foreach (var s in scripts) {
   var mine = s.GetComponent<Collider>();
   if (mine) foreach (var c in Collider.all.ToList())
    if (!mine.Overlaps(c)) mine.touching.Remove(c); else if (mine.touching.Add(c)) s.Call("OnTriggerEnter", c);
  }
  Input.click = false; Input.keyUp = KeyCode.None;
 }
}

public static class Physics {
 public static bool Raycast(Ray ray, out RaycastHit hit) => Raycast(ray.origin, ray.direction, out hit, float.PositiveInfinity);
 // The nearest box ahead within maxDistance; one around the origin is not hit.
 public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance) {
  hit = new RaycastHit();
  float length = (float)Math.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z);
  foreach (var box in Collider.all) {
   float near = 0, far = maxDistance;
   void Slab(float centre, float from, float step) {
    float a = (centre - .5f - from) / step * length, b = (centre + .5f - from) / step * length;
    near = Math.Max(near, Math.Min(a, b));
    far = Math.Min(far, Math.Max(a, b));
   }
   Vector3 p = box.transform.position;
   Slab(p.x, origin.x, direction.x);
   Slab(p.y, origin.y, direction.y);
   Slab(p.z, origin.z, direction.z);
   if (near > 0 && near <= far) { maxDistance = near; hit.collider = box; }
  }
  return hit.collider != null;
 }
}

public struct Vector3 {
 public float x, y, z;
 public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
 public static Vector3 forward => new Vector3(0, 0, 1);
 public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
 public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
}

public struct Quaternion { }
public struct Color { public static Color red; }
public struct RaycastHit { public Collider collider; }
public struct Ray { public Vector3 origin, direction; }

public class WaitForSeconds { public float seconds; public WaitForSeconds(float seconds) => this.seconds = seconds; }

public static class Debug {
 public static void Log(object message) => Console.WriteLine(message);
 public static void DrawRay(Vector3 start, Vector3 direction, Color color) { }
}

// Set by the host; a click and a key last one frame.
public static class Input {
 public static Vector3 mousePosition;
 public static bool click;
 public static KeyCode keyUp;
 /// <summary>
 /// The button argument is ignored here; Unity tells mouse buttons apart.
 /// </summary>
 public static bool GetMouseButtonDown(int button) => click;
 public static bool GetKeyUp(KeyCode key) => key == keyUp;
}

public enum KeyCode { None, Escape }
public enum RuntimePlatform { LinuxPlayer, Android }

public static class Application {
 public static int loadedLevel;
 public static RuntimePlatform platform;
 /// <summary>
 /// Only the index changes here; Unity loads the scene and replaces its objects.
 /// </summary>
 public static void LoadLevel(int index) => loadedLevel = index;
}

public static class PlayerPrefs {
 static Dictionary<string, int> saved = new();
 public static int GetInt(string key) => saved.GetValueOrDefault(key);
 /// <summary>
 /// Values are held in memory only, where Unity saves PlayerPrefs between launches.
 /// </summary>
 public static void SetInt(string key, int value) => saved[key] = value;
}
}

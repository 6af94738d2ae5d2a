// Stand-in for the Unity engine's core API (UnityEngine): only the members that src/ uses, plus the
// small engine loop (EngineLoop) that the host and the tests drive. It does the work the scripts rely
// on with Unity's rules: components and their messages, activity in the hierarchy, coroutines, time,
// Find, Destroy with the "fake null", DontDestroyOnLoad, PlayerPrefs, keys and mouse clicks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public string name = "";

        public static bool operator ==(Object a, Object b)
        {
            bool an = ReferenceEquals(a, null) || a.destroyed, bn = ReferenceEquals(b, null) || b.destroyed;
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override bool Equals(object o) { return o is Object other ? this == other : o == null && this == null; }
        public override int GetHashCode() { return base.GetHashCode(); }
        /// <summary>
        /// ToString gives the bare name here, unlike Unity, which appends the type name in
        /// parentheses.
        /// </summary>
        public override string ToString() { return name; }

        public static void Destroy(Object o) { EngineLoop.Destroy(o); }
        public static void DontDestroyOnLoad(Object o)
        {
            GameObject go = o as GameObject ?? (o as Component)?.gameObject;
            if (go != null) go.transform.Root().gameObject.kept = true;
        }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject go = original as GameObject ?? ((Component)original).gameObject;
            GameObject copy = go.Clone(null);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            EngineLoop.AwakeTree(copy);
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, kept;
        public Transform transform { get; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObjectRef = this };
            components.Add(transform);
            EngineLoop.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Activating here only sends Awake to scripts not yet awoken, and deactivating only stops
        /// coroutines; unlike Unity, no OnEnable or OnDisable message is sent here or anywhere else
        /// in this stub.
        /// </summary>
        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            if (!was && activeInHierarchy) EngineLoop.AwakeTree(this);
            if (was && !activeInHierarchy) EngineLoop.StopTreeCoroutines(this);
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type t)
        {
            foreach (Component c in components) if (!c.destroyed && t.IsInstanceOfType(c)) return c;
            return null;
        }
        public T AddComponent<T>() where T : Component, new() { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type t)
        {
            Component c = (Component)Activator.CreateInstance(t);
            c.gameObjectRef = this;
            // The name is copied once here, so renaming the GameObject later leaves its
            // components' names unchanged, unlike Unity, where Component.name reads and writes the
            // GameObject's name.
            c.name = name;
            components.Add(c);
            if (!EngineLoop.building && activeInHierarchy) EngineLoop.Awake(c);
            return c;
        }
        public IEnumerable<Component> Components { get { return components.Where(c => !c.destroyed); } }

        /// <summary>
        /// Only an exact name matches here, while Unity also accepts a path with '/' that walks
        /// down the hierarchy.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in EngineLoop.objects)
                if (go.name == name && !go.destroyed && go.activeInHierarchy) return go;
            return null;
        }

        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(name + (parent == null ? "(Clone)" : "")) { active = active };
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            copy.transform.rotation = transform.rotation;
            if (parent != null) copy.transform.SetParent(parent);
            foreach (Component c in components)
            {
                if (c is Transform || c.destroyed) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType());
                // Every instance field, private and non-serialized ones too, is copied as is, so
                // references to objects inside the copied hierarchy still point at the originals,
                // unlike Unity, which copies serialized fields and remaps such references to the
                // copies.
                for (Type t = c.GetType(); t != null && t != typeof(Object); t = t.BaseType)
                    if (t != typeof(Component) && t != typeof(MonoBehaviour))
                        foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                            f.SetValue(n, f.GetValue(c));
                n.gameObjectRef = copy;
                n.name = copy.name;
                copy.components.Add(n);
            }
            foreach (Transform child in transform.children.ToList()) child.gameObject.Clone(copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        internal GameObject gameObjectRef;
        public GameObject gameObject { get { return gameObjectRef; } }
        public Transform transform { get { return gameObjectRef.transform; } }
        public T GetComponent<T>() { return gameObjectRef.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>
        /// Writes to the console with a "log: " prefix instead of going through Debug.Log as
        /// Unity's print does.
        /// </summary>
        public static void print(object message) { Console.WriteLine("log: " + message); }

        public Coroutine StartCoroutine(IEnumerator routine) { return EngineLoop.StartCoroutine(this, routine, null); }
        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) { EngineLoop.Error(GetType().Name, "StartCoroutine", "Coroutine '" + methodName + "' couldn't be started!"); return null; }
            return EngineLoop.StartCoroutine(this, (IEnumerator)m.Invoke(this, null), methodName);
        }
        public void StopCoroutine(string methodName) { EngineLoop.coroutines.RemoveAll(c => c.owner == this && c.methodName == methodName); }
        public void StopCoroutine(IEnumerator routine) { EngineLoop.coroutines.RemoveAll(c => c.owner == this && c.routine == routine); }
        public void StopCoroutine(Coroutine routine) { EngineLoop.coroutines.Remove(routine); }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentRef;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.identity;

        public Transform parent
        {
            get { return parentRef; }
            set { SetParent(value); }
        }
        /// <summary>
        /// Keeps localPosition, so the world position shifts with the new parent, unlike Unity,
        /// whose SetParent(p) and parent setter keep the world position.
        /// </summary>
        public void SetParent(Transform p)
        {
            parentRef?.children.Remove(this);
            parentRef = p;
            p?.children.Add(this);
        }
        public Vector3 position
        {
            // World position is only the sum of local positions up the chain, ignoring parent
            // rotation and scale, unlike Unity: a parent at (1,0,0) scaled 2 with a child at local
            // (1,0,0) gives (2,0,0) here and (3,0,0) in Unity.
            get { return parentRef == null ? localPosition : parentRef.position + localPosition; }
            set { localPosition = parentRef == null ? value : value - parentRef.position; }
        }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        internal Transform Root() { return parentRef == null ? this : parentRef.Root(); }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero { get { return new Vector2(0, 0); } }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion identity { get { return new Quaternion { w = 1 }; } }
        public static Quaternion Euler(Vector3 e) { return Euler(e.x, e.y, e.z); }
        public static Quaternion Euler(float x, float y, float z)
        {
            double cx = Math.Cos(x * Math.PI / 360), sx = Math.Sin(x * Math.PI / 360);
            double cy = Math.Cos(y * Math.PI / 360), sy = Math.Sin(y * Math.PI / 360);
            double cz = Math.Cos(z * Math.PI / 360), sz = Math.Sin(z * Math.PI / 360);
            return new Quaternion
            {
                w = (float)(cy * cx * cz + sy * sx * sz),
                x = (float)(cy * sx * cz + sy * cx * sz),
                y = (float)(sy * cx * cz - cy * sx * sz),
                z = (float)(cy * cx * sz - sy * sx * cz),
            };
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public Color(float r, float g, float b) : this(r, g, b, 1) { }
        public static Color operator /(Color c, float d) { return new Color(c.r / d, c.g / d, c.b / d, c.a / d); }
        /// <summary>
        /// Compares the four channels exactly, unlike Unity's Color ==, which treats colours closer
        /// than a tiny epsilon as equal.
        /// </summary>
        public static bool operator ==(Color x, Color y) { return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a; }
        public static bool operator !=(Color x, Color y) { return !(x == y); }
        public override bool Equals(object o) { return o is Color c && c == this; }
        public override int GetHashCode() { return r.GetHashCode() ^ g.GetHashCode() ^ b.GetHashCode() ^ a.GetHashCode(); }
        public static Color green { get { return new Color(0, 1, 0); } }
        public static Color white { get { return new Color(1, 1, 1); } }
        public static Color yellow { get { return new Color(1, 0.92156863f, 0.015686275f); } }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
    }

    public static class Mathf
    {
        public static float Round(float f) { return (float)Math.Round(f); }
        public static float Abs(float f) { return Math.Abs(f); }
        public static int Abs(int i) { return Math.Abs(i); }
        public static int Min(int a, int b) { return Math.Min(a, b); }
        public static int FloorToInt(float f) { return (int)Math.Floor(f); }
        public static float Clamp(float v, float min, float max) { return v < min ? min : v > max ? max : v; }
        public static int Clamp(int v, int min, int max) { return v < min ? min : v > max ? max : v; }
        public static float Clamp01(float v) { return Clamp(v, 0, 1); }
    }

    public static class Random
    {
        private static System.Random rng = new System.Random();
        public static void InitState(int seed) { rng = new System.Random(seed); }
        public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
        /// <summary>
        /// max is never returned here since NextDouble is below 1, unlike Unity's float Range,
        /// which includes max; a given seed also yields a different sequence than in Unity.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
    }

    public static class Time
    {
        public static float frameStep = 0.02f;
        public static float timeScale = 1;
        /// <summary>
        /// deltaTime is the fixed frameStep times timeScale, and Frame advances
        /// realtimeSinceStartup by frameStep, so no time comes from the clock, unlike Unity, which
        /// measures real frame time.
        /// </summary>
        public static float deltaTime { get { return frameStep * timeScale; } }
        public static float realtimeSinceStartup { get; internal set; }
        public static float time { get; internal set; }
    }

    public enum KeyCode { None, Escape, Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9, F1, F2, F3 }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static void Press(KeyCode key) { pressed.Add(key); }
    }

    public static class Application
    {
        public static bool isQuitting;
        /// <summary>
        /// Only sets a flag and saves the prefs; unlike Unity's Quit in a player, the program keeps
        /// running.
        /// </summary>
        public static void Quit() { isQuitting = true; PlayerPrefs.Save(); }
    }

    /// <summary>Unity's PlayerPrefs: int, float and string values kept apart; in memory, or in a file when one is set.</summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        private static readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        private static readonly Dictionary<string, string> strings = new Dictionary<string, string>();
        private static string file;

        public static int GetInt(string key, int def = 0) { return ints.TryGetValue(key, out int v) ? v : def; }
        public static float GetFloat(string key, float def = 0) { return floats.TryGetValue(key, out float v) ? v : def; }
        public static string GetString(string key, string def = "") { return strings.TryGetValue(key, out string v) ? v : def; }
        public static void SetInt(string key, int v) { Clear(key); ints[key] = v; }
        public static void SetFloat(string key, float v) { Clear(key); floats[key] = v; }
        public static void SetString(string key, string v) { Clear(key); strings[key] = v; }
        public static void DeleteAll() { ints.Clear(); floats.Clear(); strings.Clear(); }
        private static void Clear(string key) { ints.Remove(key); floats.Remove(key); strings.Remove(key); }

        /// <summary>Keeps the values in a plain file (one "type key value" a line), read now and written by Save.</summary>
        public static void UseFile(string path)
        {
            DeleteAll();
            file = path;
            if (!File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                string[] p = line.Split('\t');
                if (p.Length != 3) continue;
                string key = Unescape(p[1]), value = Unescape(p[2]);
                if (p[0] == "i") ints[key] = int.Parse(value, CultureInfo.InvariantCulture);
                else if (p[0] == "f") floats[key] = float.Parse(value, CultureInfo.InvariantCulture);
                else strings[key] = value;
            }
        }
        public static void Save()
        {
            if (file == null) return;
            StringBuilder sb = new StringBuilder();
            foreach (var kv in ints) sb.Append("i\t").Append(Escape(kv.Key)).Append('\t').Append(kv.Value.ToString(CultureInfo.InvariantCulture)).Append('\n');
            foreach (var kv in floats) sb.Append("f\t").Append(Escape(kv.Key)).Append('\t').Append(kv.Value.ToString("R", CultureInfo.InvariantCulture)).Append('\n');
            foreach (var kv in strings) sb.Append("s\t").Append(Escape(kv.Key)).Append('\t').Append(Escape(kv.Value)).Append('\n');
            File.WriteAllText(file, sb.ToString(), Encoding.UTF8);
        }
        private static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
        private static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }
    }

    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class WaitForSecondsRealtime : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSecondsRealtime(float seconds) { this.seconds = seconds; }
    }
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string methodName;
        internal Func<bool> waiting;
    }

    public sealed class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class Sprite : Object { }
    public class Texture2D : Object { }
    public class Material : Object { }
    public class AudioClip : Object { }

    public enum CursorMode { Auto, ForceSoftware }
    public static class Cursor
    {
        public static Texture2D texture;
        public static void SetCursor(Texture2D tex, Vector2 hotspot, CursorMode mode) { texture = tex; }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }
    public class BoxCollider : Collider { }

    public class Renderer : Component
    {
        public Material material;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop, isPlaying;
        public AudioClip lastOneShot;
        /// <summary>
        /// No audio plays, so isPlaying stays true until Stop or Pause, unlike Unity, where it
        /// turns false when a non-looping clip ends.
        /// </summary>
        public void Play() { isPlaying = clip != null; }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
        public void PlayOneShot(AudioClip c) { lastOneShot = c; }
    }

    public class Animator : Behaviour
    {
        public readonly List<string> triggers = new List<string>();
        public void SetTrigger(string name) { triggers.Add(name); }
    }

    public class Animation : Behaviour { }

    /// <summary>
    /// The engine's part at run time: the objects of the loaded scenes, the frame (messages,
    /// coroutines, destruction at its end) and scene loading, which the host carries out.
    /// </summary>
    public static class EngineLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<Object> toDestroy = new List<Object>();
        internal static bool building;
        private static readonly List<(int index, AsyncOperation op)> pendingLoads = new List<(int, AsyncOperation)>();
        public static readonly List<string> Errors = new List<string>();
        public static TextWriter ErrorOut = Console.Error;

        /// <summary>Builds a scene by index; false when the build has no scene with that index.</summary>
        public static Func<int, bool> SceneBuilder;
        public static readonly Dictionary<string, int> SceneNames = new Dictionary<string, int>();
        public static int ActiveScene { get; private set; } = -1;

        public static IEnumerable<GameObject> Objects { get { return objects.Where(o => !o.destroyed).ToList(); } }
        private static readonly List<GameObject> assets = new List<GameObject>();
        public static IEnumerable<GameObject> Assets { get { return assets; } }

        /// <summary>Takes an object out of the scene as a prefab asset: not found, not run, kept across loads; Instantiate copies it.</summary>
        public static void ToAsset(GameObject go)
        {
            objects.Remove(go);
            assets.Add(go);
            foreach (Transform t in go.transform.children) ToAsset(t.gameObject);
        }

        public static void Reset()
        {
            foreach (GameObject go in objects) go.destroyed = true;
            objects.Clear(); assets.Clear(); coroutines.Clear(); toDestroy.Clear(); Errors.Clear();
            Input.pressed.Clear(); Input.down.Clear();
            pendingLoads.Clear(); ActiveScene = -1;
            Time.timeScale = 1; Time.time = 0; Time.realtimeSinceStartup = 0;
            Application.isQuitting = false;
        }

        public static string Describe(Exception ex)
        {
            var frame = new System.Diagnostics.StackTrace(ex, true).GetFrames().FirstOrDefault(f => f.GetFileLineNumber() > 0);
            return ex.GetType().Name + ": " + ex.Message + (frame == null ? "" : " (at " + Path.GetFileName(frame.GetFileName()) + ":" + frame.GetFileLineNumber() + ")");
        }

        public static void Error(string type, string method, string message)
        {
            string line = type + "." + method + ": " + message;
            Errors.Add(line);
            ErrorOut.WriteLine(line);
        }

        /// <summary>Objects made inside the callback wait for their Awake until it ends, as a scene's objects do while it loads.</summary>
        public static void Build(Action make)
        {
            building = true;
            try { make(); }
            finally { building = false; }
            foreach (GameObject go in objects.ToList()) if (go.transform.parent == null) AwakeTree(go);
        }

        internal static void AwakeTree(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (Component c in go.components.ToList()) if (c is MonoBehaviour mb && !mb.awoken) Awake(mb);
            foreach (Transform t in go.transform.children.ToList()) AwakeTree(t.gameObject);
        }

        internal static void Awake(Component c)
        {
            if (c is MonoBehaviour mb && !mb.awoken) { mb.awoken = true; Send(mb, "Awake"); }
        }

        internal static void StopTreeCoroutines(GameObject go)
        {
            coroutines.RemoveAll(c => c.owner.gameObject == go);
            foreach (Transform t in go.transform.children) StopTreeCoroutines(t.gameObject);
        }

        private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        private static MethodInfo Message(Type t, string name)
        {
            if (messages.TryGetValue((t, name), out MethodInfo m)) return m;
            for (Type b = t; b != null && m == null && b != typeof(MonoBehaviour); b = b.BaseType)
                m = b.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            return messages[(t, name)] = m;
        }

        /// <summary>Sends a message to one script; an exception is written to stderr and the frame goes on.</summary>
        public static bool Send(MonoBehaviour mb, string name)
        {
            MethodInfo m = Message(mb.GetType(), name);
            if (m == null) return false;
            try
            {
                object r = m.Invoke(mb, null);
                if (r is IEnumerator e) StartCoroutine(mb, e, null);
            }
            catch (TargetInvocationException ex) { Error(mb.GetType().Name, name, Describe(ex.InnerException)); }
            return true;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Error(owner.GetType().Name, "StartCoroutine", "Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { owner = owner, routine = routine, methodName = methodName };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        private static void Step(Coroutine c)
        {
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception ex) { Error(c.owner.GetType().Name, c.methodName ?? "coroutine", Describe(ex)); more = false; }
            if (!more) { coroutines.Remove(c); return; }
            object y = c.routine.Current;
            if (y is WaitForSeconds w) { float until = Time.time + w.seconds; c.waiting = () => Time.time >= until; }
            else if (y is WaitForSecondsRealtime r) { float until = Time.realtimeSinceStartup + r.seconds; c.waiting = () => Time.realtimeSinceStartup >= until; }
            else if (y is AsyncOperation op) c.waiting = () => op.isDone;
            else { int frame = frameCount; c.waiting = () => frameCount > frame; }
        }

        public static int frameCount { get; private set; }

        private static bool Runs(MonoBehaviour mb) { return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy; }

        /// <summary>One frame: keys pressed since the last frame, Start and Update, coroutines, destruction, scene loads.</summary>
        public static void Frame()
        {
            frameCount++;
            Time.time += Time.deltaTime;
            Time.realtimeSinceStartup += Time.frameStep;
            Input.down.Clear();
            Input.down.UnionWith(Input.pressed);
            Input.pressed.Clear();
            List<MonoBehaviour> scripts = objects.Where(o => !o.destroyed).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour mb in scripts)
                if (Runs(mb) && !mb.started) { mb.started = true; Send(mb, "Start"); }
            foreach (MonoBehaviour mb in scripts)
                if (Runs(mb) && mb.started) Send(mb, "Update");
            foreach (Coroutine c in coroutines.ToList())
                if (coroutines.Contains(c) && !c.owner.destroyed && c.waiting()) Step(c);
            Input.down.Clear();
            EndOfFrame();
        }

        public static void Destroy(Object o)
        {
            if (!ReferenceEquals(o, null) && !toDestroy.Contains(o)) toDestroy.Add(o);
        }

        /// <summary>
        /// Destroyed objects get no OnDestroy message here, unlike Unity, which sends OnDestroy to
        /// each script on them.
        /// </summary>
        private static void Kill(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            coroutines.RemoveAll(c => c.owner.gameObject == go);
            foreach (Transform t in go.transform.children.ToList()) Kill(t.gameObject);
        }

        private static void EndOfFrame()
        {
            foreach (Object o in toDestroy.ToList())
            {
                if (o is GameObject go) { go.transform.parent = null; Kill(go); }
                else if (o is Component c) { c.destroyed = true; coroutines.RemoveAll(k => k.owner == c); }
                else o.destroyed = true;
            }
            toDestroy.Clear();
            objects.RemoveAll(g => g.destroyed);
            foreach (var (index, op) in pendingLoads.ToList())
            {
                pendingLoads.RemoveAt(0);
                LoadNow(index);
                op.progress = 1;
                op.isDone = true;
            }
        }

        /// <summary>Unloads the scene (all but the kept objects) and has the host build the one with that index.</summary>
        public static void LoadNow(int index)
        {
            foreach (GameObject go in objects.ToList()) if (!go.transform.Root().gameObject.kept) Kill(go);
            objects.RemoveAll(g => g.destroyed);
            assets.Clear();
            ActiveScene = index;
            if (SceneBuilder == null || !SceneBuilder(index))
                Error("SceneManager", "LoadScene", "Scene with build index " + index + " couldn't be loaded because it has not been added to the build settings");
        }

        internal static AsyncOperation Request(int index)
        {
            AsyncOperation op = new AsyncOperation();
            pendingLoads.Add((index, op));
            return op;
        }

        /// <summary>Clicks a world object the way the mouse does: only through its enabled collider.</summary>
        public static bool Click(GameObject go)
        {
            Collider col = go.GetComponent<Collider>();
            if (go == null || !go.activeInHierarchy || col == null || !col.enabled) return false;
            // OnMouseOver and OnMouseUpAsButton are never sent here, unlike Unity, which sends
            // them while hovering and on release over the same collider.
            foreach (string msg in new[] { "OnMouseEnter", "OnMouseDown", "OnMouseUp", "OnMouseExit" })
                foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
                    if (Runs(mb)) Send(mb, msg);
            return true;
        }
    }
}

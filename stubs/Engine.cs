// A plain stand-in for the Unity engine, not a rebuild: only the members that src/, example/ and
// tests call, plus a player loop that the host runs frame by frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        /// <summary>Destroys at once: a GameObject with its children and components, or one component.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToList()) Destroy(child.gameObject);
                // Only components are dropped: unlike Unity, no OnDisable or OnDestroy message is
                // sent.
                foreach (Component c in go.components.ToList()) c.Drop();
                go.transform.parent?.children.Remove(go.transform);
                go.destroyed = true;
                GameObject.all.Remove(go);
            }
            else if (obj is Component c && c is not Transform)
            {
                c.Drop();
            }
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        public string tag = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            all.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            // Only Awake is called on activation; unlike Unity, OnEnable and OnDisable never run.
            if (!was && activeInHierarchy) PlayerLoop.Awaken(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            Attach(c);
            if (activeInHierarchy && c is MonoBehaviour mb) PlayerLoop.Awake(mb);
            return c;
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        void Attach(Component c)
        {
            c.gameObject = this;
            c.name = name;
            components.Add(c);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

        internal void Drop()
        {
            destroyed = true;
            gameObject.components.Remove(this);
            PlayerLoop.invokes.RemoveAll(i => i.target == this);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time)
        {
            PlayerLoop.invokes.Add(new PlayerLoop.Pending { target = this, method = methodName, due = PlayerLoop.time + time });
        }

        public void CancelInvoke(string methodName)
        {
            PlayerLoop.invokes.RemoveAll(i => i.target == this && i.method == methodName);
        }
    }

    /// <summary>Position and rotation. Only the yaw (localEulerAngles.y) turns points.</summary>
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 localPosition;
        public Vector3 localEulerAngles;

        public void SetParent(Transform p)
        {
            parent?.children.Remove(this);
            parent = p;
            p?.children.Add(this);
        }

        public Transform GetChild(int index) => children[index];

        internal float yaw => localEulerAngles.y + (parent == null ? 0 : parent.yaw);

        public Vector3 position
        {
            get
            {
                if (parent == null) return localPosition;
                double a = parent.yaw * Math.PI / 180, c = Math.Cos(a), s = Math.Sin(a);
                Vector3 o = parent.position, p = localPosition;
                return new Vector3(o.x + (float)(p.x * c + p.z * s), o.y + p.y, o.z + (float)(p.z * c - p.x * s));
            }
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            double a = yaw * Math.PI / 180, c = Math.Cos(a), s = Math.Sin(a);
            Vector3 o = position;
            float dx = point.x - o.x, dz = point.z - o.z;
            return new Vector3((float)(dx * c - dz * s), point.y - o.y, (float)(dx * s + dz * c));
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public static class Mathf
    {
        public const float Rad2Deg = (float)(180 / Math.PI);
        public static float Atan2(float y, float x) => (float)Math.Atan2(y, x);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color green => new Color(0, 1, 0);
        public static Color white => new Color(1, 1, 1);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public enum KeyCode { G }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        /// <summary>For the host: the key counts as pressed during the next frame only.</summary>
        public static void Press(KeyCode key) => down.Add(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
    }

    /// <summary>In memory only.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt(string key) => values.TryGetValue(key, out int v) ? v : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public class AnimationState
    {
        public float speed = 1, time, length;
    }

    public class Animation : Component
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        /// <summary>The name of the clip played last.</summary>
        public string clip { get; private set; }
        public AnimationState this[string name] => states[name];
        public void AddClip(string name, float length) => states[name] = new AnimationState { length = length };
        /// <summary>
        /// Play only records the name: unlike Unity, the state's time never advances and no clip
        /// ends by itself.
        /// </summary>
        public void Play(string name) => clip = name;
    }

    /// <summary>
    /// Only the inherited enabled flag: unlike Unity's Animator, nothing is animated.
    /// </summary>
    public class Animator : Behaviour { }

    /// <summary>
    /// No physics: unlike Unity, this collider never sends trigger or collision messages.
    /// </summary>
    public class BoxCollider : Behaviour { }

    public class AudioSource : Behaviour
    {
        /// <summary>There is no sound device here.</summary>
        public void Play() { }
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1;
    }

    /// <summary>
    /// The player loop: Awake on first activation, Start before the first Update, Update each
    /// frame for active and enabled behaviours, Invoke on scaled time.
    /// </summary>
    public static class PlayerLoop
    {
        internal class Pending { public MonoBehaviour target; public string method; public double due; }
        internal static readonly List<Pending> invokes = new List<Pending>();
        internal static double time;
        /// <summary>
        /// Every frame lasts exactly 1/64 s before time scaling, unlike Unity's frames of varying
        /// length.
        /// </summary>
        const float Step = 1f / 64;

        internal static void Awaken(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList()) Awake(mb);
            foreach (Transform child in go.transform.children.ToList()) Awaken(child.gameObject);
        }

        internal static void Awake(MonoBehaviour mb)
        {
            if (mb.awoken) return;
            mb.awoken = true;
            Call(mb, "Awake");
        }

        static void Call(MonoBehaviour mb, string method)
        {
            MethodInfo m = mb.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return;
            try { m.Invoke(mb, null); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

        /// <summary>Runs frames of Step seconds for the given time (one frame at least); everyFrame runs after the Updates.</summary>
        public static void Run(float seconds, Action everyFrame = null)
        {
            int frames = Math.Max(1, (int)Math.Round(seconds / Step));
            for (int f = 0; f < frames; f++) Frame(everyFrame);
        }

        static void Frame(Action everyFrame)
        {
            Time.deltaTime = Step * Time.timeScale;
            time += Time.deltaTime;
            Func<MonoBehaviour, bool> live = mb => mb && mb.enabled && mb.gameObject.activeInHierarchy;
            // Besides Awake and Invoke targets, only Start and Update run; unlike Unity,
            // FixedUpdate and LateUpdate are never called.
            List<MonoBehaviour> behaviours = GameObject.all.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour mb in behaviours.Where(b => !b.started))
            {
                if (live(mb)) { mb.started = true; Call(mb, "Start"); }
            }
            foreach (MonoBehaviour mb in behaviours)
            {
                if (mb.started && live(mb)) Call(mb, "Update");
            }
            everyFrame?.Invoke();
            Input.down.Clear();
            Pending next;
            while ((next = invokes.Where(i => i.due <= time).OrderBy(i => i.due).FirstOrDefault()) != null)
            {
                invokes.Remove(next);
                Call(next.target, next.method);
            }
        }
    }
}

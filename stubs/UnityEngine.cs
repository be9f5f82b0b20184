// Stand-in for the Unity engine, which is not here: only the members that src/ calls, and the
// frame loop (Engine) that the console host drives. It draws nothing and plays no sound.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y) : this(x, y, 0f) { }
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public struct Bounds
    {
        public Vector3 min, max;
    }

    public class Object
    {
        internal bool destroyed;

        /// <summary>As in Unity, a destroyed object compares equal to null.</summary>
        public static bool operator ==(Object a, Object b) { return Dead(a) && Dead(b) || (object)a == (object)b; }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return (object)this == other; }
        public override int GetHashCode() { return base.GetHashCode(); }
        static bool Dead(Object o) { return (object)o == null || o.destroyed; }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj) { if (obj != null) Engine.doomed.Add(obj); }
        public static void DontDestroyOnLoad(GameObject target) { target.kept = true; }
    }

    public class GameObject : Object
    {
        public string name;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.Objects.Add(this);
        }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

        /// <summary>
        /// A name containing '/' is matched here as one whole name, unlike Unity, which reads it as
        /// a path of parents.
        /// </summary>
        public static GameObject Find(string name) { return Engine.Objects.FirstOrDefault(o => o.name == name); }

        public T GetComponent<T>() where T : Component { return GetComponents<T>().FirstOrDefault(); }
        public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        /// <summary>Awake runs at once; Start waits for the next frame.</summary>
        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour) Engine.Call(component, "Awake");
            return component;
        }

        /// <summary>Calls the method, private too, on every script of the object.</summary>
        public void SendMessage(string methodName)
        {
            if (!Engine.Send(this, methodName)) Engine.Print("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string name { get { return gameObject.name; } }
        public Renderer renderer { get { return gameObject.renderer; } }
        public AudioSource audio { get { return gameObject.audio; } }
        public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        /// <summary>Kept as angles, unwrapped, in degrees.</summary>
        public Vector3 eulerAngles;
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if ((object)parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if ((object)value != null) value.children.Add(this);
            }
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        public Vector3 lossyScale
        {
            // The parent's rotation is ignored here. In Unity, a rotated parent also turns how its
            // scale applies to the child.
            get { return (object)parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale); }
        }

        public Vector3 position
        {
            // A child's offset is scaled by the parent but never turned by the parent's rotation,
            // unlike Unity. For example, a parent at (1, 0) with scale 2 puts a child with local
            // (0.5, 0) at (2, 0).
            get { return (object)parent == null ? localPosition : parent.position + Vector3.Scale(parent.lossyScale, localPosition); }
            set
            {
                if ((object)parent == null) { localPosition = value; return; }
                Vector3 offset = value - parent.position, scale = parent.lossyScale;
                localPosition = new Vector3(offset.x / scale.x, offset.y / scale.y, offset.z / scale.z);
            }
        }

        public void Rotate(Vector3 eulers) { eulerAngles += eulers; }

        /// <summary>Turns the forward (z) axis towards the target, with world up kept up.</summary>
        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            const double degrees = 180 / Math.PI;
            eulerAngles = new Vector3((float)(-Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * degrees),
                (float)(Math.Atan2(d.x, d.z) * degrees), 0f);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Runs to the first yield now; a WaitForSeconds resumes it after that much game time.</summary>
        public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }
    }

    public class Renderer : Component
    {
        public int sortingOrder;

        /// <summary>The position plus and minus half the lossy scale.</summary>
        public Bounds bounds
        {
            get
            {
                Vector3 half = transform.lossyScale * 0.5f;
                return new Bounds { min = transform.position - half, max = transform.position + half };
            }
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Here isPlaying stays true until Stop is called. In Unity it turns false by itself when
        /// the clip ends.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class BoxCollider : Component { }

    [AttributeUsage(AttributeTargets.Class)]
    public class RequireComponent : Attribute
    {
        /// <summary>
        /// The attribute does nothing in this stub. In Unity, the required component is added along
        /// with the script.
        /// </summary>
        public RequireComponent(Type type) { }
    }

    public class Camera : Behaviour
    {
        public static readonly Camera main = new Camera();
        /// <summary>The screen maps 1:1 to world units.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
    }

    public static class Input
    {
        public static Vector3 mousePosition { get { return Engine.MousePosition; } }
    }

    public static class Application
    {
        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(int index) { Engine.nextLevel = index; }
        /// <summary>
        /// This stub only prints the address and opens nothing. Unity opens it in the browser.
        /// </summary>
        public static void OpenURL(string url) { Engine.Print("open URL " + url); }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Print(message.ToString()); }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>
    /// The frame loop that Unity would run: mouse events, Start, Update, coroutines, then at the
    /// end of the frame the destroys and the level load.
    /// </summary>
    public static class Engine
    {
        public const float DeltaTime = 1f / 60f;
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static Vector3 MousePosition;
        internal static readonly List<Object> doomed = new List<Object>();
        internal static int? nextLevel;
        static readonly List<Routine> routines = new List<Routine>();
        static TextWriter output = Console.Out;
        static Action<int> buildLevel;
        static GameObject held;
        static int frame;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double due;
        }

        static double Time { get { return frame / 60.0; } }

        /// <summary>Clears everything, kept objects too, and loads level 0 with the given builder.</summary>
        public static void Start(Action<int> levelBuilder, TextWriter writer)
        {
            Objects.ToList().ForEach(Remove);
            doomed.Clear();
            routines.Clear();
            held = null;
            frame = 0;
            buildLevel = levelBuilder;
            output = writer;
            nextLevel = 0;
            EndOfFrame();
        }

        public static void Print(string line) { output.WriteLine(line); }

        /// <summary>The mouse goes to the object and presses it; it gets OnMouseDrag each frame until Release.</summary>
        public static void Press(GameObject target)
        {
            MousePosition = target.transform.position;
            Frame(() => { held = target; Send(target, "OnMouseDown"); });
        }

        public static void Release()
        {
            GameObject released = held;
            Frame(() => { held = null; if (released != null) Send(released, "OnMouseUp"); });
        }

        public static void Frame(Action input = null)
        {
            frame++;
            if (input != null) input();
            else if (held != null) Send(held, "OnMouseDrag");
            foreach (var b in Behaviours().Where(b => !b.started && b.enabled))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (var b in Behaviours().Where(b => b.started && b.enabled)) Call(b, "Update");
            foreach (var r in routines.Where(r => r.due <= Time + 1e-6).ToList()) Resume(r);
            EndOfFrame();
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Resume(routine);
        }

        static void Resume(Routine routine)
        {
            try
            {
                if (!routine.body.MoveNext()) { routines.Remove(routine); return; }
                var wait = routine.body.Current as WaitForSeconds;
                routine.due = Time + (wait != null ? wait.seconds : DeltaTime);
            }
            catch (Exception e)
            {
                routines.Remove(routine);
                Report(e);
            }
        }

        static List<MonoBehaviour> Behaviours() { return Objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList(); }

        /// <summary>Calls the named method on each script of the object; false when none has it.</summary>
        internal static bool Send(GameObject target, string method, params object[] args)
        {
            bool received = false;
            foreach (var b in target.components.OfType<MonoBehaviour>().ToList()) received |= Call(b, method, args);
            return received;
        }

        internal static bool Call(Component target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return false;
            try { m.Invoke(target, m.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { Report(e.InnerException); }
            return true;
        }

        static void Report(Exception e) { Print("exception: " + e.GetType().Name + ": " + e.Message); }

        static void EndOfFrame()
        {
            Flush();
            if (nextLevel == null) return;
            int level = nextLevel.Value;
            nextLevel = null;
            Objects.Where(o => (object)o.transform.parent == null && !o.kept).ToList().ForEach(Remove);
            Print("level " + level + " loaded");
            buildLevel(level);
            Flush();
            foreach (var b in Behaviours()) Call(b, "OnLevelWasLoaded", level);
        }

        static void Flush()
        {
            while (doomed.Count > 0)
            {
                var batch = doomed.ToList();
                doomed.Clear();
                batch.ForEach(Remove);
            }
        }

        static void Remove(Object target)
        {
            if (target.destroyed) return;
            target.destroyed = true;
            var go = target as GameObject;
            if ((object)go == null)
            {
                var component = (Component)target;
                component.gameObject.components.Remove(component);
                routines.RemoveAll(r => (object)r.owner == component);
                return;
            }
            Objects.Remove(go);
            for (int i = go.transform.childCount - 1; i >= 0; i--) Remove(go.transform.GetChild(i).gameObject);
            go.components.ToList().ForEach(Remove);
            go.transform.parent = null;
        }
    }
}

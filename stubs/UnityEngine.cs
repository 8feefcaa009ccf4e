// A stand-in for Unity's UnityEngine, not Unity itself: it holds only the members that the game's
// scripts, the example and the tests call, and does plain work with them (keeps values, runs frames,
// Invoke and coroutines, draws random numbers). No renderer, no physics solver, no editor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class Header : Attribute
    {
        public Header(string header) { }
    }

    public class Object
    {
        public string name;

        // Takes the object out of the world: it gets no more frames, messages, Invoke calls or coroutine steps.
        public static void Destroy(Object obj) => GameObject.live.Remove((GameObject)obj);

        // Keeps the object when another screen loads.
        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;

        public static T[] FindObjectsOfType<T>() =>
            GameObject.live.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<T>().ToArray();

        public static T FindObjectOfType<T>() => FindObjectsOfType<T>().FirstOrDefault();
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> live = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            live.Add(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        // As Unity's serializer does, each serialized field of a [System.Serializable] class gets a new instance.
        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            foreach (FieldInfo field in Serialized.Fields(component))
            {
                Type fieldType = field.FieldType;
                if (field.GetValue(component) == null && fieldType.IsClass && !fieldType.IsArray && fieldType != typeof(string)
                    && fieldType.IsDefined(typeof(SerializableAttribute), false))
                    field.SetValue(component, Activator.CreateInstance(fieldType));
            }
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value) => activeSelf = value;

        public static GameObject[] FindGameObjectsWithTag(string tag) => live.Where(g => g.activeSelf && g.tag == tag).ToArray();

        // Finds a live object by name, active or not.
        public static GameObject Find(string name) => live.FirstOrDefault(g => g.name == name);

        // Calls the method of that name on each of the object's components, private ones included.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
                PlayerLoop.Call(component, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) =>
            PlayerLoop.Schedule(this, time, () => PlayerLoop.Call(this, methodName, null));

        // Runs the coroutine up to its first yield; the frames resume it when its WaitForSeconds has passed.
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                PlayerLoop.Schedule(this, (routine.Current as WaitForSeconds)?.seconds ?? 0f, () => StartCoroutine(routine));
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    // The host's side: Unity's player loop, one frame a call.
    public static class PlayerLoop
    {
        static double time;
        static readonly List<(MonoBehaviour owner, double due, Action action)> timers = new List<(MonoBehaviour, double, Action)>();

        // Awake once for each new component, then Start once, then Update of the enabled behaviours on active
        // objects; then the Invoke calls and coroutine steps whose time has come; then each body moves by its velocity.
        public static void Frame(float length)
        {
            time += length;
            MonoBehaviour[] behaviours = Object.FindObjectsOfType<MonoBehaviour>();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.awoken))
            {
                behaviour.awoken = true;
                Call(behaviour, "Awake", null);
            }
            foreach (MonoBehaviour behaviour in behaviours.Where(b => Running(b) && !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start", null);
            }
            foreach (MonoBehaviour behaviour in behaviours.Where(Running))
                Call(behaviour, "Update", null);
            foreach (var timer in timers.Where(t => t.due <= time).ToArray())
            {
                timers.Remove(timer);
                if (Running(timer.owner))
                    timer.action();
            }
            foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D>())
                body.position += body.velocity * length;
        }

        static bool Running(MonoBehaviour behaviour) =>
            behaviour.enabled && behaviour.gameObject.activeSelf && GameObject.live.Contains(behaviour.gameObject);

        internal static void Schedule(MonoBehaviour owner, float delay, Action action) => timers.Add((owner, time + delay, action));

        internal static void Clear()
        {
            GameObject.live.Clear();
            timers.Clear();
            time = 0;
        }

        internal static void Call(Component target, string method, object value)
        {
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info == null)
                return;
            try
            {
                info.Invoke(target, info.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }

    // The host's side: what a scene file holds for the serialized fields, set by name.
    public static class Serialized
    {
        // The fields Unity serializes: public ones and [SerializeField] ones, of the game's own classes.
        public static IEnumerable<FieldInfo> Fields(object target)
        {
            for (Type type = target.GetType(); type.Assembly != typeof(Object).Assembly; type = type.BaseType)
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (field.IsPublic || field.IsDefined(typeof(SerializeField)))
                        yield return field;
        }

        public static T Set<T>(this T target, string field, object value) where T : Component
        {
            Fields(target).First(f => f.Name == field).SetValue(target, value);
            return target;
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 up => new Vector2(0f, 1f);
        public static Vector2 down => new Vector2(0f, -1f);
        public static Vector2 zero => new Vector2(0f, 0f);

        public static Vector2 operator *(Vector2 v, float d) => new Vector2(v.x * d, v.y * d);
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);

        public override string ToString() => $"({x:0.00}, {y:0.00})";
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public override string ToString() => $"RGBA({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})";
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public Vector2 position;

        // One fixed step of 0.02 s on a body of mass 1.
        public void AddForce(Vector2 force) => velocity += force * 0.02f;
    }

    // What the host tells a body it has hit: there is no collision detection here.
    public class Collision2D
    {
        public GameObject gameObject { get; }

        public Collision2D(GameObject other)
        {
            gameObject = other;
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static float Range(float minInclusive, float maxInclusive) =>
            minInclusive + (float)random.NextDouble() * (maxInclusive - minInclusive);

        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    // Kept in memory for as long as the process runs.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.TryGetValue(key, out object value) ? (int)value : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void Save() { }
        public static void DeleteAll() => values.Clear();
    }

    public static class Application
    {
        // The save file's folder, set by the host.
        public static string dataPath { get; set; }

        // The player ends: every object, timer and the held keys are gone, and the volume is back at 1.
        public static void Quit()
        {
            PlayerLoop.Clear();
            Input.held.Clear();
            AudioListener.volume = 1f;
        }
    }

    public enum KeyCode { W, S, UpArrow, DownArrow }

    public static class Input
    {
        // The keys the host holds down.
        public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
    }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;
        public float volume = 1f;
        public bool isPlaying { get; private set; }

        // What it has played, in order.
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void Play() => PlayOneShot(clip);

        public void PlayOneShot(AudioClip clip)
        {
            played.Add(clip);
            isPlaying = true;
        }

        // The host ends the clip that plays.
        public void Stop() => isPlaying = false;
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;
    }
}

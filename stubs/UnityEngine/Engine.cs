// Stand-in for Unity's player loop, driven by the host: Step runs one frame, Reset empties the scene.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public float due, rate;
        }

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float until;
            public int frame;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        static int frameCount;

        public static void Step(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            frameCount++;

            foreach (MonoBehaviour script in objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
            {
                if (!script.enabled || !script.gameObject.activeInHierarchy)
                    continue;
                if (!script.started)
                {
                    script.started = true;
                    script.Call("Start", null);
                }
                if (script.enabled && script.gameObject.activeInHierarchy)
                    script.Call("Update", null);
            }

            Invocation invocation;
            while ((invocation = invokes.Where(i => i.due <= Time.time).OrderBy(i => i.due).FirstOrDefault()) != null)
            {
                if (invocation.rate > 0)
                    invocation.due += invocation.rate;
                else
                    invokes.Remove(invocation);
                invocation.owner.Call(invocation.method, null);
            }

            foreach (Routine routine in routines.ToList())
                if (routines.Contains(routine) && routine.frame < frameCount && routine.until <= Time.time)
                    Resume(routine);

            foreach (AsyncOperation load in loads.ToList())
                load.Advance();
        }

        internal static void Resume(Routine routine)
        {
            routines.Remove(routine);
            if (!routine.body.MoveNext())
                return;
            routine.frame = frameCount;
            routine.until = routine.body.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
            routines.Add(routine);
        }

        public static void Reset()
        {
            objects.Clear();
            invokes.Clear();
            routines.Clear();
            loads.Clear();
            Time.time = Time.deltaTime = 0;
            Time.timeScale = 1;
            PlayerPrefs.DeleteAll();
            Resources.stored.Clear();
            SceneManager.activeScene = null;
            GL.invertCulling = false;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
        /// <summary>
        /// Internal here, so scripts cannot read it, unlike Unity's public Time.time.
        /// </summary>
        internal static float time;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class AsyncOperation
    {
        internal string scene;

        public float progress { get; private set; }
        public bool isDone { get; private set; }
        /// <summary>
        /// Starts false here, so a load stops at 0.9 until a script sets it; in Unity it starts
        /// true.
        /// </summary>
        public bool allowSceneActivation { get; set; }

        // The load climbs to 0.9 over three frames, then completes once activation is allowed.
        internal void Advance()
        {
            if (progress < 0.9f)
                progress = System.Math.Min(progress + 0.3f, 0.9f);
            else if (allowSceneActivation)
            {
                progress = 1;
                isDone = true;
                SceneManager.activeScene = scene;
                Engine.loads.Remove(this);
            }
        }
    }

    public static class Application
    {
        /// <summary>
        /// Only records the name as the active scene; no objects are destroyed or loaded, unlike
        /// Unity.
        /// </summary>
        public static void LoadLevel(string name) => SceneManager.activeScene = name;
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept in memory only and cleared by Engine.Reset; Unity saves them to disk.
        /// </summary>
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";
        public static void SetString(string key, string value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteAll() => values.Clear();
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> stored = new Dictionary<string, Object>();

        // Host: stands for an asset in a Resources folder.
        public static void Store(string name, Object asset) => stored[name] = asset;

        public static Object Load(string name) => stored.TryGetValue(name, out Object asset) ? asset : null;
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new() => new T();
    }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class SerializeField : System.Attribute
    {
    }
}

// Stand-in for Unity's player loop, time, input, console and asset database.
// Engine is the host's part: it runs the frames, presses keys and registers resources.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> objects = new();
        internal static List<(MonoBehaviour target, string method, float time)> invokes = new();
        internal static List<(Object target, float time)> destroys = new();
        static Dictionary<(Type, string), MethodInfo> methods = new();

        /// <summary>One frame: pending Starts, FixedUpdate, Update, due Invokes and tweens, then the destroys.</summary>
        public static void Step(float deltaTime = 0.02f)
        {
            Time.unscaledDeltaTime = deltaTime;
            Time.deltaTime = deltaTime * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour b in Live().Where(b => !b.started))
            {
                b.started = true;
                b.Call("Start");
            }
            foreach (string method in new[] { "FixedUpdate", "Update" })
            {
                foreach (MonoBehaviour b in Live().Where(b => b.started))
                {
                    // Each Step runs FixedUpdate exactly once and never calls LateUpdate, whereas
                    // Unity runs FixedUpdate zero or more times per frame on its fixed timestep
                    // and calls LateUpdate after Update.
                    b.Call(method);
                }
            }
            foreach (var invoke in invokes.Where(i => i.time <= Time.time).ToList())
            {
                invokes.Remove(invoke);
                if (!invoke.target.destroyed)
                {
                    invoke.target.Call(invoke.method);
                }
            }
            DG.Tweening.Tweener.UpdateAll();
            foreach (var destroy in destroys.Where(d => d.time <= Time.time).ToList())
            {
                destroys.Remove(destroy);
                destroy.target.Kill();
            }
            Input.keys.Clear();
            Input.clicks.Clear();
        }

        /// <summary>Steps 0.02 s frames for that much unscaled time.</summary>
        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / 0.02f); i > 0; i--)
            {
                Step();
            }
        }

        /// <summary>The key counts as pressed in the next frame only.</summary>
        public static void Press(KeyCode key) => Input.keys.Add(key);
        public static void Click(int button) => Input.clicks.Add(button);
        public static void AddResource(string path, Object asset) => Resources.assets[path] = asset;

        /// <summary>An empty scene, nothing pending, time 0, time scale 1, no resources.</summary>
        public static void Reset()
        {
            objects.ToList().ForEach(o => o.Kill());
            invokes.Clear();
            destroys.Clear();
            Resources.assets.Clear();
            Input.keys.Clear();
            Input.clicks.Clear();
            (Time.time, Time.timeScale) = (0, 1);
            SceneManagement.SceneManager.activeScene = "";
            DG.Tweening.Tweener.all.Clear();
            DarkTonic.MasterAudio.MasterAudio.playing.Clear();
            UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.axes.Clear();
        }

        static IEnumerable<MonoBehaviour> Live() => objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList().Where(b => !b.destroyed && b.gameObject.activeInHierarchy);

        /// <summary>The method of that name, of any access, with at most one parameter.</summary>
        internal static MethodInfo Method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo found))
            {
                found = methods[(type, name)] = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
            }
            return found;
        }

        internal static void Call(Component target, MethodInfo method, object value)
        {
            object[] args = method.GetParameters().Length == 1 ? [value] : null;
            method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    /// <summary>
    /// Only C and V exist here, while Unity's KeyCode has a value for every key and mouse button.
    /// </summary>
    public enum KeyCode { C, V }

    public static class Input
    {
        internal static HashSet<KeyCode> keys = new();
        internal static HashSet<int> clicks = new();
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
        public static bool GetMouseButtonDown(int button) => clicks.Contains(button);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public static class Resources
    {
        internal static Dictionary<string, Object> assets = new();
        public static Object Load(string path) => assets.GetValueOrDefault(path);
    }
}

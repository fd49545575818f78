// Stand-in for the Unity engine's frame loop and its static services (GUI, Input, Time, Screen, Application,
// PlayerPrefs, Debug, Mathf, Random): the message rules of ../shared/DESIGN.md, so that the scripts in src/ run as
// the engine would run them. Engine and the host-set members (Input's pressed keys, GUI's queued click) are not
// part of the engine's API: they are what a host uses to load levels, run frames and feed input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Repeat
        {
            public MonoBehaviour target;
            public string method;
            public float due, rate;
        }

        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly List<string> log = new List<string>();
        internal static readonly List<Repeat> repeats = new List<Repeat>();
        /// <summary>The host's builder: fills the empty scene with the objects of a level index.</summary>
        public static Action<int> build;
        public static bool quit;
        internal static int next = -1;
        static List<Component> building;

        /// <summary>Clears the scene and builds level n; Main and Awake run once all its objects are wired.</summary>
        public static void Load(int n)
        {
            foreach (var g in objects.ToArray()) Object.Destroy(g);
            repeats.Clear();
            next = -1;
            Application.loadedLevel = n;
            building = new List<Component>();
            build(n);
            var made = building;
            building = null;
            Created(made);
        }

        internal static void Created(IEnumerable<Component> made)
        {
            if (building != null)
            {
                building.AddRange(made);
                return;
            }
            foreach (var c in made.ToList())
            {
                Send(c, "Main");
                Send(c, "Awake");
            }
        }

        /// <summary>One frame: Start, a fixed step, due repeating calls, Update, OnGUI, then a pending level load.</summary>
        public static void Frame()
        {
            GUI.drawn.Clear();
            foreach (var b in Behaviours(false)) { b.started = true; Send(b, "Start"); }
            foreach (var b in Behaviours(true)) Send(b, "FixedUpdate");
            foreach (var r in objects.SelectMany(g => g.GetComponents<Rigidbody>()).ToList()) r.Step(Time.deltaTime);
            foreach (var r in repeats.ToList().Where(r => r.due <= Time.time && r.target))
            {
                r.due += r.rate;
                Send(r.target, r.method);
            }
            foreach (var b in Behaviours(true)) Send(b, "Update");
            foreach (var b in Behaviours(true)) Send(b, "OnGUI");
            Time.time += Time.deltaTime;
            Input.keys.Clear();
            Input.buttons.Clear();
            GUI.click = GUI.typed = null;
            if (next >= 0) Load(next);
        }

        static IEnumerable<MonoBehaviour> Behaviours(bool started) =>
            objects.ToList().SelectMany(g => g.GetComponents<MonoBehaviour>()).Where(b => b && b.enabled && b.started == started);

        /// <summary>Calls the message by name on every script of the object, as contacts and the mouse do.</summary>
        public static void SendAll(GameObject g, string message, object argument = null)
        {
            foreach (var c in g.GetComponents<MonoBehaviour>()) Send(c, message, argument);
        }

        static void Send(Component c, string message, object argument = null)
        {
            var m = c.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (m == null || !c) return;
            try
            {
                m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException.GetType().Name + " in " + c.GetType().Name + "." + message + ": " + e.InnerException.Message);
            }
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public static class GUI
    {
        public static GUISkin skin;
        public static int depth;
        /// <summary>What was drawn this frame, one "Kind: text" line each.</summary>
        public static readonly List<string> drawn = new List<string>();
        /// <summary>Set by the host for one frame: the clickIndex-th button with this text is clicked.</summary>
        public static string click;
        public static int clickIndex = 1;
        /// <summary>Set by the host for one frame: the text typed into the text field.</summary>
        public static string typed;

        public static void Label(Rect position, string text, GUIStyle style) => Draw("Label", text);
        public static void Box(Rect position, string text) => Draw("Box", text);

        public static bool Button(Rect position, string text)
        {
            Draw("Button", text);
            if (text != click || --clickIndex > 0) return false;
            click = null;
            return true;
        }

        public static string TextField(Rect position, string text, int maxLength)
        {
            if (typed != null) text = typed;
            typed = null;
            text = text.Length > maxLength ? text.Substring(0, maxLength) : text;
            Draw("TextField", text);
            return text;
        }

        static void Draw(string kind, string text)
        {
            if (!string.IsNullOrEmpty(text)) drawn.Add(kind + ": " + text);
        }
    }

    public static class Screen
    {
        public static int width = 1280, height = 800;
        public static bool lockCursor, showCursor = true;
    }

    public enum RuntimePlatform { OSXWebPlayer, WindowsWebPlayer, LinuxPlayer }

    public static class Application
    {
        public static int loadedLevel;
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;

        public static void LoadLevel(int index) => Engine.next = index;
        public static void Quit() => Engine.quit = true;
    }

    /// <summary>Kept, as the engine keeps them from one run to the next, in a file in the working folder: one key
    /// and value a line.</summary>
    public static class PlayerPrefs
    {
        const string file = "playerprefs.txt";

        static Dictionary<string, int> Read() => File.Exists(file)
            ? File.ReadLines(file).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static void SetInt(string key, int value)
        {
            var ints = Read();
            ints[key] = value;
            File.WriteAllLines(file, ints.Select(p => p.Key + "\t" + p.Value));
        }

        public static int GetInt(string key) => Read().TryGetValue(key, out var v) ? v : 0;
        public static bool HasKey(string key) => Read().ContainsKey(key);
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.log.Add(message?.ToString() ?? "Null");
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime => 0.02f;
    }

    public static class Input
    {
        /// <summary>Set by the host: the keys and buttons pressed this frame, the axes held until changed.</summary>
        public static readonly HashSet<string> keys = new HashSet<string>(), buttons = new HashSet<string>();
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static Vector3 mousePosition;

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0;
        public static bool GetKeyDown(string name) => keys.Contains(name);
        public static bool GetButtonDown(string buttonName) => buttons.Contains(buttonName);
        public static bool anyKeyDown => keys.Count > 0;
    }

    public static class Mathf
    {
        public static float Floor(float f) => (float)Math.Floor(f);
        public static float Round(float f) => (float)Math.Round(f);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }
}

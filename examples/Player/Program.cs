// The host: plays the engine's part for the scripts in src/. It builds the objects that each level index holds, as
// the scenes would join them (the scene files are not written; textures, skins, clips and prefabs are blank
// placeholders), then reads one command a line, runs frames of the engine stand-in and prints what the GUI drew,
// the shown GUITexts and the log. It runs in its build folder, where the build copies saves/.
using System;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

public static partial class Host
{
    public static void Main()
    {
        Directory.SetCurrentDirectory(AppContext.BaseDirectory);
        Console.WriteLine(Start());
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null) Console.WriteLine(Do(line));
    }

    /// <summary>Opens level 0, the splash, and runs its first frame.</summary>
    public static string Start()
    {
        Engine.build = Build;
        return Do("load 0");
    }

    /// <summary>Carries out one typed command, runs its frame and one more (where a level loaded or a script
    /// was switched on, the new one has drawn by then), and reports what that frame showed.</summary>
    public static string Do(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string rest = string.Join(" ", words.Skip(1)), shown = "";
        bool Number(int i, out float value)
        {
            value = 0;
            return i < words.Length && float.TryParse(words[i], out value);
        }
        switch (words.FirstOrDefault())
        {
            case "click":
                if (words.Length > 2 && int.TryParse(words[^1], out int n)) rest = string.Join(" ", words[1..^1]);
                else n = 1;
                if (GUI.drawn.Contains("Button: " + rest)) (GUI.click, GUI.clickIndex) = (rest, n);
                else if (Find(rest) is GameObject clicked)
                    foreach (var m in new[] { "OnMouseEnter", "OnMouseDown", "OnMouseUp", "OnMouseExit" }) Engine.SendAll(clicked, m);
                else return "nothing to click named " + rest;
                break;
            case "type":
                GUI.typed = rest;
                break;
            case "key":
                for (int i = 1; i < words.Length; i++)
                {
                    if (i > 1) Engine.Frame();
                    Press(words[i]);
                }
                break;
            case "hold":
                if (!Number(words.Length - 1, out float held) || words.Length < 3) goto default;
                Input.axes[string.Join(" ", words[1..^1])] = held;
                break;
            case "touch":
                var (name, by) = Find(rest) || words.Length < 3 ? (rest, "burti") : (string.Join(" ", words[1..^1]), words[^1]);
                if (!(Find(name) is GameObject other) || !(Find(by) is GameObject toucher)) return "no ball or nothing to touch named " + rest;
                Touch(other, toucher);
                break;
            case "fire":
                if (!Number(1, out float x) || !Number(2, out float y)) goto default;
                Input.mousePosition = new Vector3(x, y, 0);
                Input.buttons.Add("Fire1");
                break;
            case "wait":
                if (!Number(1, out float seconds)) goto default;
                for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 2 && !Engine.quit; i--) Engine.Frame();
                break;
            case "show":
                if (!(Find(rest) is GameObject g)) return "nothing to show named " + rest;
                shown = Show(g);
                break;
            case "load":
                if (words.Length < 2 || !int.TryParse(words[1], out int level)) goto default;
                Engine.Load(level);
                break;
            case "quit":
                Application.Quit();
                break;
            default:
                return "commands: click TEXT [N], type TEXT, key NAME..., hold AXIS VALUE, touch NAME [OTHER], fire X Y, wait SECONDS, show NAME, load N, quit";
        }
        Engine.Frame();
        Engine.Frame();
        return Report(shown);
    }

    static void Press(string key)
    {
        Input.keys.Add(key);
        if (key == "space") Input.buttons.Add("Jump");
    }

    static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name);

    /// <summary>The ball (or another object) meets the object: both get OnTriggerEnter where its collider is a
    /// trigger, else OnCollisionEnter, and OnCollisionExit a frame later, as the ball rolls on.</summary>
    static void Touch(GameObject other, GameObject ball)
    {
        if (other.collider && other.collider.isTrigger)
        {
            Engine.SendAll(ball, "OnTriggerEnter", other.collider);
            Engine.SendAll(other, "OnTriggerEnter", ball.collider);
            return;
        }
        Engine.SendAll(ball, "OnCollisionEnter", new Collision { gameObject = other });
        Engine.SendAll(other, "OnCollisionEnter", new Collision { gameObject = ball });
        Engine.Frame();
        Engine.SendAll(ball, "OnCollisionExit");
        Engine.SendAll(other, "OnCollisionExit");
    }

    static string Show(GameObject g)
    {
        var body = g.rigidbody;
        var texture = g.GetComponent<GUITexture>();
        var look = g.GetComponent<Renderer>();
        var sound = g.GetComponent<AudioSource>();
        return string.Format("{0} at {1} turned {2}{3}{4}{5}{6}; on: {7}\n", g.name, g.transform.position, g.transform.rotation,
            body ? " velocity " + body.velocity + " spin " + body.angularVelocity + " (Rigidbody)" : " (no Rigidbody)",
            texture ? "; texture " + (texture.texture?.name ?? "none") : "",
            look ? "; alpha " + look.material.color.a.ToString("F2") : "",
            sound && sound.isPlaying ? "; playing " + sound.clip.name + " at pitch " + sound.pitch.ToString("F1") : "",
            string.Join(", ", g.GetComponents<MonoBehaviour>().Where(b => b.enabled).Select(b => b.GetType().Name)));
    }

    static string Report(string shown)
    {
        var text = new StringBuilder(shown).Append("level ").Append(Application.loadedLevel).AppendLine();
        foreach (var d in GUI.drawn) text.Append("  ").AppendLine(d);
        foreach (var t in Engine.objects.SelectMany(g => g.GetComponents<GUIText>()).Where(t => t.enabled))
            text.Append("  text ").Append(t.gameObject.name).Append(": ").AppendLine(t.text);
        foreach (var l in Engine.log) text.Append("  log: ").AppendLine(l);
        Engine.log.Clear();
        return text.ToString().TrimEnd();
    }
}

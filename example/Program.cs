// The start: does the engine host's part and no more. It starts the server stand-in (unless
// http_proxy already names one), builds the main scene, runs frames, and reads commands, one a
// line, from standard input or a file, for what a person and the camera do.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Vuforia;

public static class Program
{
    /// <summary>
    /// Fixed frame step handed to every EngineHost.Step call here, so "frames 30" steps 30 times by
    /// Dt, one second of engine time in all.
    /// </summary>
    const float Dt = 1f / 30f;

    public static void Main(string[] args)
    {
        if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("http_proxy")))
        {
            GameServer.Start("http://127.0.0.1:0");
            Environment.SetEnvironmentVariable("http_proxy", GameServer.Address);
        }
        // A path argument makes the command file the input; with no argument commands are read
        // from standard input until it ends.
        TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
        Scene.Build();
        // One frame is stepped right after Scene.Build, so the scene has run a frame before the
        // first command is applied.
        EngineHost.Step(Dt);
        string line;
        // The loop stops on a "quit" command, which sets quitRequested, or at end of input;
        // quitting does not read the rest of the file.
        while (!EngineHost.quitRequested && (line = input.ReadLine()) != null)
        {
            line = line.Trim();
            // Blank lines and lines starting with # are skipped without being echoed.
            if (line.Length == 0 || line.StartsWith("#")) continue;
            Console.WriteLine("> " + line);
            // Splitting drops empty entries, so "tap  10 20" equals "tap 10 20". A missing word, a
            // bad number or a failing call is caught and printed after "!", and the next line is
            // still read. For methods run by reflection, the message of the inner exception is
            // shown, since Invoke wraps what the method threw.
            try { Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)); }
            catch (Exception e) { Console.WriteLine("! " + (e is TargetInvocationException t ? t.InnerException : e).Message); }
        }
    }

    /// <summary>
    /// Dispatches on the first word. Most commands end with one Step so their effect is seen by the
    /// next frame; "press", "type", "show", "pref", "screen", "down" and "up" step nothing.
    /// </summary>
    public static void Run(string[] w)
    {
        switch (w[0])
        {
            // Int(w[1]) is parsed again at every loop test; zero or a negative count steps no
            // frames.
            case "frames": for (int i = 0; i < Int(w[1]); i++) EngineHost.Step(Dt); break;
            case "run": EngineHost.Run(Float(w[1]), Dt); break;
            case "see":
                TrackableBehaviour tb = VuforiaHost.FindTrackable(w[1]);
                if (tb == null) { Console.WriteLine("! no such page in the open book: " + w[1]); break; }
                // The target moves only when all three coordinates are given; a single extra word
                // is ignored.
                if (w.Length > 4) tb.transform.position = new Vector3(Float(w[2]), Float(w[3]), Float(w[4]));
                if (!VuforiaHost.See(w[1])) Console.WriteLine("! the camera is not tracking");
                EngineHost.Step(Dt);
                break;
            case "lose":
                if (!VuforiaHost.Lose(w[1])) Console.WriteLine("! the camera is not tracking, or no such page in the open book");
                EngineHost.Step(Dt);
                break;
            // A tap is a press with its own frame, then a release and one more frame, so code
            // checking input each frame sees both edges.
            case "tap": Press(w); EngineHost.MouseUp(0); EngineHost.Step(Dt); break;
            // The button stays held after this, so "move" commands that follow act as a drag until
            // "release".
            case "press": Press(w); break;
            case "move": EngineHost.SetMouse(Point(w)); EngineHost.Step(Dt); break;
            case "release": EngineHost.MouseUp(0); EngineHost.Step(Dt); break;
            // Key names are KeyCode names matched case-insensitively, for example "space" or
            // "Escape"; down and up each get a frame of their own.
            case "key": EngineHost.KeyDown(Key(w[1])); EngineHost.Step(Dt); EngineHost.KeyUp(Key(w[1])); EngineHost.Step(Dt); break;
            case "button": Button(Find(w[1]), w[2], w.Skip(3).ToArray()); EngineHost.Step(Dt); break;
            // The script type is looked up by full name in the assembly that holds Mo; an unknown
            // name throws instead of adding nothing.
            case "add": Find(w[1]).AddComponent(typeof(Mo).Assembly.GetType(w[2], true)); EngineHost.Step(Dt); break;
            case "type":
                // An existing InputField is reused, otherwise one is added; the text is the
                // remaining words joined by single spaces, and no frame is stepped.
                InputField field = Find(w[1]).GetComponent<InputField>() ?? Find(w[1]).AddComponent<InputField>();
                field.text = string.Join(" ", w.Skip(2));
                break;
            case "show": Show(Find(w[1]), w.Length > 2 ? Int(w[2]) : 1, ""); break;
            // The int value is the default passed to GetString, so it is printed whenever
            // GetString falls back to its default.
            case "pref": Console.WriteLine(w[1] + " = " + PlayerPrefs.GetString(w[1], PlayerPrefs.GetInt(w[1]).ToString())); break;
            case "audio":
                foreach (AudioSource a in EngineHost.AllSceneObjects().SelectMany(g => g.GetComponents<AudioSource>()))
                    Console.WriteLine(a.name + ": " + (a.clip == null ? "no clip" : a.clip.name) + (a.isPlaying ? " playing at " + a.time.ToString("0.0") + " s" : " stopped"));
                foreach (string m in Handheld.played) Console.WriteLine("video played: " + m);
                break;
            case "screen": EngineHost.SetScreen(Int(w[1]), Int(w[2])); break;
            // Hosts in GameServer.Down are listed by "down" and taken out by "up".
            case "down": GameServer.Down.Add(w[1]); break;
            case "up": GameServer.Down.Remove(w[1]); break;
            case "quit": EngineHost.quitRequested = true; break;
            default: Console.WriteLine("! commands: frames N, run S, see PAGE [x y z], lose PAGE, tap X Y|OBJECT, press X Y|OBJECT, move X Y, release, key NAME, button OBJECT METHOD [ARG…], add OBJECT SCRIPT, type OBJECT TEXT, show OBJECT [DEPTH], pref KEY, audio, screen W H, down HOST, up HOST, quit"); break;
        }
    }

    static void Press(string[] w)
    {
        EngineHost.SetMouse(Point(w));
        EngineHost.MouseDown(0);
        EngineHost.Step(Dt);
    }

    /// <summary>A screen point: "x y", or the named object's place on the screen.</summary>
    static Vector3 Point(string[] w)
    {
        float x;
        // Two words after the command, the first parsing as a number, are read as x y with z 0;
        // otherwise the word names an object, so "tap 5" looks for an object called "5".
        if (w.Length > 2 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x)) return new Vector3(x, Float(w[2]), 0f);
        GameObject g = Find(w[1]);
        // A UI object's position is used directly as its screen point; any other object is
        // projected through the main camera.
        if (g.transform is RectTransform) return g.transform.position;
        return Camera.main.WorldToScreenPoint(g.transform.position);
    }

    static GameObject Find(string path)
    {
        // A missing object becomes an exception, so the command stops and the main loop prints "no
        // object" with the path.
        GameObject g = EngineHost.FindAny(path);
        if (g == null) throw new ArgumentException("no object " + path);
        return g;
    }

    /// <summary>The inspector's OnClick: a public method of a component on the object, or of the
    /// object itself (SetActive).</summary>
    static void Button(GameObject g, string method, string[] args)
    {
        // Components are tried in GetComponents order with the GameObject itself last. The first
        // public method with the given name and argument count is invoked, and nothing after it is
        // tried.
        foreach (object c in g.GetComponents<Component>().Append<object>(g))
        {
            MethodInfo m = c.GetType().GetMethods().FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
            if (m == null) continue;
            // Each word is converted to its parameter type in the invariant culture, so "button
            // Panel SetActive false" passes the bool false.
            object[] values = m.GetParameters().Select((p, i) => Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
            m.Invoke(c, values);
            return;
        }
        throw new ArgumentException("no method " + method + " on " + g.name);
    }

    static void Show(GameObject g, int depth, string indent)
    {
        // Text is preferred to InputField when an object has both.
        string text = g.GetComponent<Text>()?.text ?? g.GetComponent<InputField>()?.text;
        var rt = g.transform as RectTransform;
        // "(parent hidden)" marks an object that is active itself but has an inactive ancestor.
        Console.WriteLine(indent + g.name + (g.activeInHierarchy ? " active" : g.activeSelf ? " (parent hidden)" : " hidden")
            + " at " + g.transform.position + " turned " + g.transform.eulerAngles + " scale " + g.transform.localScale + (rt != null ? " size " + rt.sizeDelta : "")
            + (text != null ? " text \"" + text + "\"" : "")
            + (g.GetComponent<Renderer>()?.material != null ? " material " + g.GetComponent<Renderer>().material.name : "")
            + " [" + string.Join(", ", g.GetComponents<Component>().Skip(1).Select(c => c.GetType().Name)) + "]");
        // The default depth of 1 prints the object and its direct children; depth 0 prints the
        // object alone.
        if (depth > 0)
            foreach (Transform c in g.transform) Show(c.gameObject, depth - 1, indent + "  ");
    }

    static KeyCode Key(string name) { return (KeyCode)Enum.Parse(typeof(KeyCode), name, true); }

    static int Int(string s) { return int.Parse(s, CultureInfo.InvariantCulture); }

    static float Float(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
}

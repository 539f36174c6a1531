using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty engine, fresh statics, its own PlayerPrefs folder, and
/// the server stand-in (started once) behind the http_proxy setting.</summary>
public abstract class EngineTest : IDisposable
{
    static readonly object serverLock = new object();
    static bool serverUp;
    protected readonly List<string> Log = new List<string>();
    protected readonly string DataDir;

    protected EngineTest()
    {
        lock (serverLock)
        {
            if (!serverUp)
            {
                GameServer.Start("http://127.0.0.1:0");
                Environment.SetEnvironmentVariable("http_proxy", GameServer.Address);
                serverUp = true;
            }
        }
        DataDir = Path.Combine(Path.GetTempPath(), "apptest-" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", DataDir);
        EngineHost.Reset();
        Vuforia.VuforiaHost.Reset();
        ResetStatics();
        EngineHost.logWriter = line => { lock (Log) Log.Add(line); };
    }

    static Dictionary<FieldInfo, object> firstValues;

    /// <summary>The project's statics back to their first values, as at a fresh launch.</summary>
    static void ResetStatics()
    {
        if (firstValues == null)
        {
            firstValues = new Dictionary<FieldInfo, object>();
            foreach (Type t in typeof(Config).Assembly.GetTypes())
                if (!t.IsGenericTypeDefinition)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                        if (!f.IsLiteral && !f.IsInitOnly) firstValues[f] = f.GetValue(null);
        }
        foreach (var pair in firstValues)
            pair.Key.SetValue(null, pair.Value is Array a ? a.Clone() : pair.Value);
    }

    /// <summary>The app as the start builds it: the main scene, then its first frame.</summary>
    protected static void StartApp()
    {
        Scene.Build();
        EngineHost.Step(1f / 30f);
    }

    /// <summary>The app started and a book opened by typing its code into the code panel.</summary>
    protected static void OpenBook(string code)
    {
        StartApp();
        Frames(30);
        Inputwei input = Mo.Instance.inputsc.GetComponent<Inputwei>();
        input.inputcode.text = code;
        input.okFoo();
        Frames(100);
    }

    /// <summary>The camera sees the page; its model a moment later (under the page), or null.</summary>
    protected static GameObject See(string page)
    {
        Vuforia.VuforiaHost.See(page);
        Frames(30);
        return Model(page);
    }

    protected static GameObject Model(string page)
    {
        Transform t = Vuforia.VuforiaHost.FindTrackable(page).transform.Find(page);
        return t == null ? null : t.gameObject;
    }

    protected static void Frames(int n, float dt = 0.02f)
    {
        for (int i = 0; i < n; i++) EngineHost.Step(dt);
    }

    protected static void Click(Vector3 screen)
    {
        EngineHost.SetMouse(screen);
        EngineHost.MouseDown(0);
        EngineHost.Step(0.02f);
        EngineHost.MouseUp(0);
        EngineHost.Step(0.02f);
    }

    protected bool Logged(string text)
    {
        lock (Log) return Log.Exists(l => l.Contains(text));
    }

    public void Dispose()
    {
        EngineHost.Reset();
        EngineHost.logWriter = Console.WriteLine;
        try { Directory.Delete(DataDir, true); } catch (IOException) { }
    }
}

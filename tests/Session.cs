using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>A start of the game through the host, with its own prefs file, driven by host events.</summary>
public sealed class Session : IDisposable
{
    /// <summary>A right swipe on the left half, which runs the player right; a tap on the right half, which fires.</summary>
    public static readonly string[] RunRight = { "touch 0 began 100 500", "frames 1", "touch 0 moved 400 500" },
        Tap = { "touch 0 began 900 500", "frames 1", "touch 0 ended 900 500" };

    public readonly string Prefs;
    public Host Host { get; private set; }

    public Session(string prefs = null)
    {
        Prefs = prefs ?? Path.GetTempFileName();
        if (prefs == null) File.Delete(Prefs);
        Host = Run(() => new Host(Prefs));
    }

    /// <summary>Runs host events and returns what they printed.</summary>
    public string Do(params string[] events)
    {
        var output = new StringWriter();
        var old = Console.Out;
        Console.SetOut(output);
        try { foreach (var line in events) Host.Execute(line); }
        finally { Console.SetOut(old); }
        return output.ToString();
    }

    /// <summary>Opens level select, ends the comic as its last page does, starts the level and plays it for some frames.</summary>
    public Session Play(string level, int frames)
    {
        Do("click ManagerMeny StartGame", "click ManagerSelectLevel " + level, "click ManageGame MenùStart",
            "click ManageGame StartGame", "frames " + frames);
        return this;
    }

    static T Run<T>(Func<T> start)
    {
        var old = Console.Out;
        Console.SetOut(TextWriter.Null);
        try { return start(); }
        finally { Console.SetOut(old); }
    }

    /// <summary>The next start of the program, with the same prefs file.</summary>
    public Session Restart() => new Session(Prefs);

    public T Get<T>(string type, string member) => (T)Host.Get(Host.Find(type), member);
    public T Component<T>() where T : Component => Host.Find<T>();
    public int Count(string name) => EngineHost.SceneObjects().Count(g => g.name == name && g.activeInHierarchy);
    public string Screen => Host.Screen();

    public void Dispose() => File.Delete(Prefs);
}

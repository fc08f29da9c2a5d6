/*
 * Runs the game from text commands. The constructor resets the engine, builds the scene and loads
 * it, and Execute sends each line, chosen by its first word, to a frame step, a method call,
 * queued input or a printout. Find picks components by type name across the whole scene, and Get
 * and Show read and format any member by reflection.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: builds and loads the scene, then turns host events (frames, clicks,
/// touches, drags, screen and inspector reads) into what the engine would send or show.
/// </summary>
public class Host
{
    public Host(string prefsPath)
    {
        // Reset comes first so that objects and preferences from an earlier run are gone; Load
        // comes after Build because Wake does nothing until the scene is loaded.
        EngineHost.Reset(prefsPath);
        GameScene.Build();
        EngineHost.Load();
    }

    public bool Quit => EngineHost.QuitRequested;

    public void Execute(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#")) return;
        // A bad TouchPhase name, or a type or member that Find, Get or Call can't find, is printed
        // and skipped; other exceptions, such as a FormatException from a number, are not caught
        // here.
        try { Execute(words, line); }
        catch (Exception e) when (e is ArgumentException || e is MissingMethodException) { Console.WriteLine(e.Message); }
    }

    void Execute(string[] words, string line)
    {
        switch (words[0])
        {
            case "frames":
                // Stops early once the game asks to quit; a count of zero or less runs no frame.
                for (int n = int.Parse(words[1]); n > 0 && !Quit; n--) EngineHost.Step();
                break;
            case "click":
                // A fourth word becomes the one argument: "click Menu Play 2" calls Play(2) on the
                // Menu component that Find picks, and Call converts 2 to the parameter's type.
                object[] args = words.Length > 3 ? new object[] { Argument(words[3]) } : new object[0];
                EngineHost.Call(Find(words[1]), words[2], args);
                break;
            case "touch":
                EngineHost.AddTouch(Enum.Parse<TouchPhase>(words[2], true), Number(words[3]), Number(words[4]));
                break;
            case "mouse": EngineHost.PressMouse(); break;
            case "key": EngineHost.ReleaseKey(words[1]); break;
            case "drag":
                Find<Joystick>().OnDrag(new PointerEventData { position = new Vector2(Number(words[1]), Number(words[2])) });
                break;
            case "enddrag": Find<Joystick>().OnEndDrag(new PointerEventData()); break;
            case "screen": Console.Write(Screen()); break;
            case "get":
                var parts = words[1].Split('.');
                Console.WriteLine(words[1] + " = " + Show(Get(Find(parts[0]), parts[1])));
                break;
            default: Console.WriteLine("unknown event: " + line); break;
        }
    }

    static object Argument(string word) => int.TryParse(word, out int n) ? n : word;
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    /// <summary>The scene's component of that type: one on an active object first, else a hidden one.</summary>
    public static Component Find(string type) =>
        EngineHost.SceneObjects().SelectMany(g => g.GetComponents<Component>()).Where(c => c.GetType().Name == type)
            .OrderBy(c => !c.gameObject.activeInHierarchy).FirstOrDefault() ?? throw new ArgumentException("no " + type + " in the scene");

    /// <summary>
    /// Matches the simple type name only. In Find, false sorts before true, so active components
    /// come first, and the stable sort keeps scene order, parents before children, among equals.
    /// </summary>
    public static T Find<T>() where T : Component => (T)Find(typeof(T).Name);

    /// <summary>
    /// Fields are tried before properties, with static and non-public members included; when
    /// neither exists it throws ArgumentException, which Execute prints.
    /// </summary>
    public static object Get(object target, string member)
    {
        var type = target.GetType();
        const BindingFlags all = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        var field = type.GetField(member, all);
        if (field != null) return field.GetValue(target);
        var property = type.GetProperty(member, all) ?? throw new ArgumentException("no " + member + " in " + type.Name);
        return property.GetValue(target);
    }

    /// <summary>
    /// Lists are shown element by element through Show again, and floats with at most two decimals,
    /// so 3.14159 shows as 3.14 and 2 as 2.
    /// </summary>
    static string Show(object value) => value switch
    {
        null => "null",
        GameObject go => go.name + (go.activeInHierarchy ? " (active)" : " (inactive)"),
        Text t => "\"" + t.text + "\"",
        Transform t => t.position.ToString(),
        System.Collections.IList list => "[" + string.Join(", ", list.Cast<object>().Select(Show)) + "]",
        float f => f.ToString("0.##", CultureInfo.InvariantCulture),
        _ => value.ToString(),
    };

    /// <summary>Each enabled canvas that is showing, and what shows on it: active objects and label texts.</summary>
    public static string Screen()
    {
        var text = new System.Text.StringBuilder();
        foreach (var canvas in EngineHost.SceneObjects().Select(g => g.GetComponent<Canvas>())
                     .Where(c => c != null && c.enabled && c.gameObject.activeInHierarchy))
        {
            text.AppendLine("[" + canvas.name + "]");
            foreach (var go in Below(canvas.transform))
            {
                // A canvas nested in this one is skipped here and gets its own section from the
                // outer loop; an inactive object, and so everything under it, is left out.
                if (!go.activeInHierarchy || go.GetComponent<Canvas>() != null) continue;
                var label = go.GetComponent<Text>();
                text.AppendLine("  " + go.name + (label != null && label.enabled && label.text != "" ? ": " + label.text.Replace("\n", " ") : ""));
            }
        }
        return text.ToString();
    }

    /// <summary>
    /// Keeps the objects whose closest canvas above them is this one, so the children of a nested
    /// canvas are listed only in that canvas's section.
    /// </summary>
    static System.Collections.Generic.IEnumerable<GameObject> Below(Transform parent) =>
        EngineHost.SceneObjects().Where(g => g.transform != parent && IsBelow(g.transform, parent) && NearestCanvas(g.transform.parent) == parent);

    static bool IsBelow(Transform t, Transform parent) => t.parent != null && (t.parent == parent || IsBelow(t.parent, parent));
    static Transform NearestCanvas(Transform t) => t == null ? null : t.GetComponent<Canvas>() != null ? t : NearestCanvas(t.parent);
}

// The start: loads IntroScene on the engine stand-in and plays the engine's part from typed commands (see README).
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        // Both the default for new threads and the current thread use the invariant culture, so
        // numbers print and parse with a dot whatever the machine's locale.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Scenes.Register();
        Host.LoadLevel("IntroScene");
        string line;
        while ((line = System.Console.ReadLine()) != null)
        {
            // Runs of spaces give no empty words; a blank line, or one whose first word starts
            // with #, is skipped.
            string[] w = line.Trim().Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0 || w[0].StartsWith("#")) continue;
            if (w[0] == "quit") break;
            // A failing command, such as a name Find cannot resolve or a missing argument, prints
            // "? " and its message, and the loop reads the next line.
            try { Run(w); }
            catch (System.Exception ex) { System.Console.WriteLine("? " + ex.Message); }
            // Application.Quit sets this flag, so a script that quits ends the session after the
            // command that caused it.
            if (Host.QuitRequested) break;
        }
    }

    /// <summary>An object by name, or by a path of names ("JailButton/price"), inactive ones too.</summary>
    public static GameObject Find(string path)
    {
        // The first name is looked up through Host.Find and each later one as a direct child of
        // the one before. "JailButton/price" finds JailButton, then its child price; a missing
        // link leaves null and throws below.
        string[] names = path.Split('/');
        GameObject go = Host.Find(names[0]);
        for (int i = 1; i < names.Length && go != null; i++)
        {
            Transform child = go.transform.FindChild(names[i]);
            go = child == null ? null : child.gameObject;
        }
        if (go == null) throw new System.ArgumentException("no object " + path);
        return go;
    }

    static void Run(string[] w)
    {
        switch (w[0])
        {
            case "wait": Host.Run(float.Parse(w[1], CultureInfo.InvariantCulture)); break;
            case "tap": Host.Tap(); Host.Frame(1f / 30f); break;
            case "key": Host.Key(KeyCode.Escape); Host.Frame(1f / 30f); break;
            // click takes an object path and a word; any further words are joined back with single
            // spaces into one last argument, else null.
            case "click": Host.Click(Find(w[1]), w[2], w.Length > 3 ? string.Join(" ", w, 3, w.Length - 3) : null); break;
            // enter and leave use the player object me as the first object; hit names both
            // objects.
            case "enter": Host.Trigger(Find("me"), Find(w[1]), true); break;
            case "leave": Host.Trigger(Find("me"), Find(w[1]), false); break;
            case "hit": Host.Trigger(Find(w[1]), Find(w[2]), true); break;
            case "show": System.Console.WriteLine(Show(Find(w[1]))); break;
            case "vars": Vars(w); break;
            case "scene": Host.LoadLevel(w[1]); break;
            default: System.Console.WriteLine("? unknown command " + w[0]); break;
        }
    }

    /// <summary>What the player sees of an object: whether it is shown, and its text or sprite.</summary>
    public static string Show(GameObject go)
    {
        string what = "";
        // The first kind found in this order is shown; an object with none of them shows only its
        // name and state.
        if (go.GetComponent<UnityEngine.UI.Text>() is UnityEngine.UI.Text t) what = "text \"" + t.text + "\"";
        else if (go.GetComponent<TextMesh>() is TextMesh m) what = "text \"" + m.text + "\"";
        else if (go.GetComponent<tk2dTextMesh>() is tk2dTextMesh k) what = "text \"" + k.text + "\"";
        else if (go.GetComponent<tk2dSprite>() is tk2dSprite s) what = "sprite " + s.spriteName;
        else if (go.GetComponent<UnityEngine.UI.Image>() is UnityEngine.UI.Image i) what = "sprite " + (i.sprite == null ? "none" : i.sprite.name);
        // activeInHierarchy, so an active child of a hidden parent reads hidden.
        return go.name + (go.activeInHierarchy ? " shown " : " hidden ") + what;
    }

    static void Vars(string[] w)
    {
        // With no arguments every public static field and property of GameVar is printed,
        // otherwise only the named ones; IndexOf above zero keeps the word vars itself from
        // matching.
        foreach (FieldInfo f in typeof(GameVar).GetFields(BindingFlags.Public | BindingFlags.Static))
            if (w.Length == 1 || System.Array.IndexOf(w, f.Name) > 0) System.Console.WriteLine(f.Name + " = " + f.GetValue(null));
        foreach (PropertyInfo p in typeof(GameVar).GetProperties(BindingFlags.Public | BindingFlags.Static))
            if (w.Length == 1 || System.Array.IndexOf(w, p.Name) > 0) System.Console.WriteLine(p.Name + " = " + p.GetValue(null));
    }
}

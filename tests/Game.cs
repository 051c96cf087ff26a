// Test helpers: a fresh game for each test (new prefs file, GameVar's starting values) and the scenes as example/ builds them.
using System.Globalization;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : System.IDisposable
{
    protected readonly string PrefsPath = Path.Combine(Path.GetTempPath(), "prefs-" + System.Guid.NewGuid().ToString("N") + ".txt");

    protected GameTest()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        System.Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", PrefsPath);
        Host.Echo = false;
        Host.Reset();
        ResetStatics();
        Scenes.Register();
    }

    static readonly Dictionary<FieldInfo, object> starting = Snapshot();

    static Dictionary<FieldInfo, object> Snapshot()
    {
        Dictionary<FieldInfo, object> values = new Dictionary<FieldInfo, object>();
        foreach (System.Type t in new[] { typeof(GameVar), typeof(EncryptedPlayerPrefs) })
            foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
                values[f] = f.GetValue(null) is string[] a ? a.Clone() : f.GetValue(null);
        return values;
    }

    /// <summary>GameVar's starting values and the default encryption keys, as on a fresh start of the game.</summary>
    protected static void ResetStatics()
    {
        foreach (KeyValuePair<FieldInfo, object> kv in starting) kv.Key.SetValue(null, kv.Value is string[] a ? a.Clone() : kv.Value);
    }

    public void Dispose() { if (File.Exists(PrefsPath)) File.Delete(PrefsPath); }

    /// <summary>The game closed and started again: starting values, prefs read from the file, no scene.</summary>
    protected static void Restart() { ResetStatics(); Host.Reset(); Scenes.Register(); }

    /// <summary>Loads a scene as the player does and runs its first frame.</summary>
    protected static void Load(string scene) { Host.LoadLevel(scene); Host.Frame(1f / 30f); }

    /// <summary>LifeScene for a returning player (the intro talk and the notice were seen), with GameVar as the test set it.</summary>
    protected static void Play()
    {
        PlayerPrefs.SetInt("first_portal", 1);
        PlayerPrefs.SetInt("first_enter", 1);
        Load("LifeScene");
    }

    protected static GameObject Obj(string path) { return Program.Find(path); }

    protected static T Get<T>(string path) where T : class { return Obj(path).GetComponent<T>(); }

    protected static void Click(string path, string method, string arg = null) { Host.Click(Obj(path), method, arg); }

    protected static void Enter(string path) { Host.Trigger(Obj("me"), Obj(path)); }

    protected static string Text(string path)
    {
        GameObject go = Obj(path);
        if (go.GetComponent<UnityEngine.UI.Text>() is UnityEngine.UI.Text t) return t.text;
        if (go.GetComponent<TextMesh>() is TextMesh m) return m.text;
        return go.GetComponent<tk2dTextMesh>().text;
    }

    protected static string Sprite(string path) { return Get<tk2dSprite>(path).spriteName; }

    protected static void Tap() { Host.Tap(); Host.Frame(1f / 30f); }

    protected static int Count(string name) { return Host.FindAll(name).Count(g => g.activeInHierarchy); }

    protected string SavedFile { get { return File.Exists(PrefsPath) ? File.ReadAllText(PrefsPath) : ""; } }

    protected static string Alert { get { return Get<UnityEngine.UI.Text>("MomentMessagePop/txt").text; } }

    protected static bool Shown(string path) { return Obj(path).activeInHierarchy; }

    protected static IEnumerable<string> Errors { get { return Host.Log.Where(l => l.StartsWith("ERROR")); } }
}

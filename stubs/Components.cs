// Stand-in for Unity's built-in components and services: Transform, physics 2D, audio, camera, GUI, text, time, input, prefs, logging.
using System.Collections;
using System.Globalization;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal List<Transform> children = new List<Transform>();
        internal Transform parentTransform;
        public Vector3 localPosition;
        public Quaternion rotation;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
                position = world;
            }
        }

        public Vector3 position
        {
            // The world position is parent position plus local position, ignoring parent rotation
            // and scale, which Unity applies.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation.eulerAngles = value; } }

        /// <summary>A direct child of that name, inactive ones too.</summary>
        public Transform FindChild(string name) { return children.Find(c => c.name == name && !c.IsGone); }

        /// <summary>
        /// The translation is added to the local position as given, whereas Unity by default moves
        /// along the object's own rotated axes.
        /// </summary>
        public void Translate(Vector3 translation) { localPosition = localPosition + translation; }

        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1;
        /// <summary>A force over one physics step of 0.02 s, as a script's one-off push gives.</summary>
        public void AddForce(Vector2 force) { velocity = velocity + force * (0.02f / mass); }
    }

    public class Collider : Component { }
    public class Collider2D : Behaviour { }
    public class BoxCollider2D : Collider2D { }

    public class Animation : Behaviour
    {
        public string playing;
        /// <summary>
        /// Returns true for any name; Unity returns false when no clip of that name exists.
        /// </summary>
        public bool Play(string animation) { playing = animation; Debug.Log("Animation " + name + ": " + animation); return true; }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// The ray starts at the screen point itself with no direction set; Unity casts from the
        /// camera through that point.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position) { return new Ray { origin = position }; }
    }

    public static class Physics
    {
        /// <summary>There is no 3D scene, so a ray hits nothing.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float distance) { hit = new RaycastHit(); return false; }
    }

    public class AudioClip : Object
    {
        public float length = 1f;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        double endTime = -1;

        public bool isPlaying { get { return endTime >= 0 && (loop || Engine.time < endTime); } }

        public void Play()
        {
            endTime = Engine.time + (clip == null ? 0 : clip.length);
            Debug.Log("Sound " + (clip == null ? "(none)" : clip.name));
        }

        public void Stop() { endTime = -1; }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class SerializeField : System.Attribute { }

    public class Sprite : Object { }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class GUIStyleState { public Color textColor; }

    public class GUIStyle { public GUIStyleState normal = new GUIStyleState(); }

    public static class GUI
    {
        /// <summary>Draws nothing: there is no renderer.</summary>
        public static void Label(Rect position, string text, GUIStyle style) { }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed, settable sizes; Unity reports the real screen through read-only properties.
        /// </summary>
        public static int width = 1136;
        public static int height = 640;
    }

    public static class SystemInfo
    {
        /// <summary>
        /// One fixed string, whereas Unity gives an identifier for each device.
        /// </summary>
        public static string deviceUniqueIdentifier { get { return "stand-in-device"; } }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
        /// <summary>
        /// Equals deltaTime here; Unity smooths it over recent frames.
        /// </summary>
        public static float smoothDeltaTime { get { return deltaTime; } }
        public static float time { get { return (float)Engine.time; } }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { None, Escape }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        static readonly List<Touch> queued = new List<Touch>();
        static readonly List<KeyCode> queuedKeys = new List<KeyCode>();
        static Touch[] current = new Touch[0];
        static KeyCode[] keys = new KeyCode[0];
        public static bool multiTouchEnabled;
        public static Vector3 mousePosition;

        public static Touch[] touches { get { return current; } }
        public static int touchCount { get { return current.Length; } }
        public static Touch GetTouch(int index) { return current[index]; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && System.Array.Exists(current, t => t.phase == TouchPhase.Began); }
        public static bool GetKey(KeyCode key) { return System.Array.IndexOf(keys, key) >= 0; }

        internal static void Queue(Touch t) { queued.Add(t); mousePosition = t.position; }
        internal static void QueueKey(KeyCode k) { queuedKeys.Add(k); }
        internal static void BeginFrame() { current = queued.ToArray(); queued.Clear(); keys = queuedKeys.ToArray(); queuedKeys.Clear(); }
        internal static void EndFrame() { current = new Touch[0]; keys = new KeyCode[0]; }
    }

    public static class Resources
    {
        public static Object Load(string path) { return Engine.resources.TryGetValue(path, out Object o) ? o : null; }
    }

    public static class Application
    {
        public static string loadedLevelName = "";
        public static void LoadLevel(string name) { Engine.pendingLevel = name; }
        public static void Quit() { Debug.Log("Application.Quit"); Host.QuitRequested = true; }
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
    }

    public static class Debug
    {
        public static void Log(object message) { Host.Write(message == null ? "Null" : message.ToString()); }
        public static void LogError(object message) { Host.Write("ERROR " + message); }
        public static void LogException(System.Exception ex) { Host.Write("ERROR " + ex); }
    }

    /// <summary>Kept in a plain text file, one "type key value" line a key, written on each set.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string[]> values;

        static string PathName { get { return System.Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? "playerprefs.txt"; } }

        static Dictionary<string, string[]> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, string[]>();
                if (File.Exists(PathName))
                    foreach (string line in File.ReadAllLines(PathName))
                    {
                        string[] parts = line.Split('\t');
                        if (parts.Length == 3) values[Unescape(parts[1])] = new[] { parts[0], Unescape(parts[2]) };
                    }
                return values;
            }
        }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }
        static string Unescape(string s) { return s.Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\\\", "\\"); }

        static void Set(string key, string type, string value)
        {
            Values[key] = new[] { type, value };
            File.WriteAllLines(PathName, Values.Select(kv => kv.Value[0] + "\t" + Escape(kv.Key) + "\t" + Escape(kv.Value[1])));
        }

        static string Get(string key, string type)
        {
            return Values.TryGetValue(key, out string[] v) && v[0] == type ? v[1] : null;
        }

        internal static void Reload() { values = null; }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void SetInt(string key, int value) { Set(key, "int", value.ToString(CultureInfo.InvariantCulture)); }
        public static void SetFloat(string key, float value) { Set(key, "float", value.ToString("R", CultureInfo.InvariantCulture)); }
        public static void SetString(string key, string value) { Set(key, "string", value); }
        public static int GetInt(string key, int defaultValue = 0) { return int.TryParse(Get(key, "int"), NumberStyles.Integer, CultureInfo.InvariantCulture, out int v) ? v : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0) { return float.TryParse(Get(key, "float"), NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { return Get(key, "string") ?? defaultValue; }
    }
}

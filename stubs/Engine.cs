// Stand-in for the Unity engine's object model: objects, components, messages, coroutines, invokes and the frame loop.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        private string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        internal virtual bool IsGone { get { return destroyed; } }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.IsGone; }

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return !IsNull(o); }

        public override bool Equals(object other)
        {
            if (other == null) return IsNull(this);
            return other is Object o && this == o;
        }

        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

        /// <summary>
        /// ToString gives only the name in this stub, while Unity's Object.ToString adds the type
        /// in parentheses after the name.
        /// </summary>
        public override string ToString() { return name; }

        internal Object CloneRaw() { return (Object)MemberwiseClone(); }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            Engine.ScheduleDestroy(obj, Engine.time + t);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Engine.Instantiate(original, position, rotation);
        }

        public static Object FindObjectOfType(System.Type type)
        {
            foreach (GameObject go in Engine.Scene())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components)
                        if (type.IsInstanceOfType(c)) return c;
            return null;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeFlag = true;
        internal bool inScene;
        private readonly Transform ownTransform;

        public string tag = "Untagged";

        public GameObject(string name) : this(name, !Engine.MakingPrefab) { }

        internal GameObject(string name, bool register)
        {
            this.name = name;
            ownTransform = new Transform();
            ownTransform.go = this;
            components.Add(ownTransform);
            if (register) { inScene = true; Engine.objects.Add(this); }
        }

        public Transform transform { get { return ownTransform; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return activeFlag; } }

        public bool activeInHierarchy
        {
            get { return activeFlag && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }

        public bool CompareTag(string t) { return tag == t; }

        public void SetActive(bool value)
        {
            if (activeFlag == value) return;
            bool was = activeInHierarchy;
            activeFlag = value;
            bool now = activeInHierarchy;
            if (!inScene || destroyed) return;
            if (!was && now) Engine.Activate(this);
            else if (was && !now) Engine.Deactivate(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(System.Type type)
        {
            Component c = (Component)System.Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            if (inScene && activeInHierarchy && !Engine.loading) Engine.Wake(c);
            return c;
        }

        public T GetComponent<T>() where T : class { return GetComponent(typeof(T)) as T; }

        public T[] GetComponents<T>() where T : class { return components.OfType<T>().ToArray(); }

        public Component GetComponent(System.Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null); }

        public void SendMessage(string methodName, object value)
        {
            if (activeInHierarchy) Receive(methodName, value, "SendMessage ");
        }

        /// <summary>Calls the method on the object's scripts, shown or hidden; logs an error when none has it.</summary>
        internal void Receive(string methodName, object value, string caller)
        {
            bool found = false;
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour && !c.destroyed && Engine.Call(c, methodName, value, true)) found = true;
            if (!found) Debug.LogError(caller + methodName + " has no receiver! (" + name + ")");
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.Scene())
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        /// <summary>
        /// A tag that is not defined gives null in this stub, while Unity throws for a tag missing
        /// from the project's tag list.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in Engine.Scene())
                if (go.tag == tag && go.activeInHierarchy) return go;
            return null;
        }

        /// <summary>
        /// An undefined tag gives an empty array here, while Unity throws, as it does for
        /// FindGameObjectWithTag.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject go in Engine.Scene())
                if (go.tag == tag && go.activeInHierarchy) found.Add(go);
            return found.ToArray();
        }
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public override string name { get { return go.name; } set { go.name = value; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }
        internal override bool IsGone { get { return destroyed || go == null || go.destroyed; } }
        public Rigidbody2D rigidbody2D { get { return go.rigidbody2D; } }

        public T GetComponent<T>() where T : class { return go.GetComponent<T>(); }
        public Component GetComponent(System.Type type) { return go.GetComponent(type); }
        public bool CompareTag(string t) { return go.CompareTag(t); }
        public void SendMessage(string methodName) { go.SendMessage(methodName, null); }
        public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }
    }

    public class Behaviour : Component
    {
        private bool enabledFlag = true;
        internal bool awoken, started;

        public bool enabled
        {
            get { return enabledFlag; }
            set
            {
                if (enabledFlag == value) return;
                enabledFlag = value;
                if (!(this is MonoBehaviour) || !go.inScene || !go.activeInHierarchy || Engine.loading) return;
                if (value) { if (!awoken) Engine.Wake(this); else Engine.Call(this, "OnEnable", null, false); }
                else if (awoken) Engine.Call(this, "OnDisable", null, false);
            }
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool done;
        internal Coroutine waitFor;
        internal double wakeTime = -1;
        internal int resumeFrame;
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// This stub starts the routine even when the object is inactive or the script is
        /// destroyed, while Unity logs an error and does not start a coroutine on an inactive
        /// object.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine co = new Coroutine { owner = this, routine = routine };
            Engine.routines.Add(co);
            Engine.Advance(co);
            return co;
        }

        /// <summary>
        /// A name with no matching method leaves m null and throws here, while Unity logs that the
        /// coroutine could not be started. The method is always called with no arguments, while
        /// Unity's string form can also pass one.
        /// </summary>
        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = Engine.FindMethod(GetType(), methodName);
            return StartCoroutine((IEnumerator)m.Invoke(this, new object[0]));
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.invokes.Add(new Engine.Invoker { owner = this, method = methodName, next = Engine.time + time, rate = repeatRate });
        }

        public void CancelInvoke(string methodName) { Engine.invokes.RemoveAll(i => i.owner == (object)this && i.method == methodName); }

        public bool IsInvoking(string methodName) { return Engine.invokes.Exists(i => i.owner == (object)this && i.method == methodName); }
    }

    /// <summary>The frame loop and the scene; the host drives it through Host.</summary>
    internal static class Engine
    {
        internal class Invoker { public MonoBehaviour owner; public string method; public double next; public float rate; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly List<Invoker> invokes = new List<Invoker>();
        internal static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
        internal static readonly Dictionary<string, System.Action> scenes = new Dictionary<string, System.Action>();
        internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        internal static double time;
        internal static int frame;
        internal static bool loading, MakingPrefab;
        internal static string pendingLevel;

        internal static GameObject[] Scene() { return objects.FindAll(o => !o.destroyed).ToArray(); }

        /// <summary>The script's method of that name, the one taking an argument first when one is given.</summary>
        internal static MethodInfo FindMethod(System.Type type, string name, bool withArg = false)
        {
            string key = type.FullName + "." + name + withArg;
            if (methods.TryGetValue(key, out MethodInfo found)) return found;
            for (System.Type t = type; t != null && found == null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length <= 1 && (found == null || m.GetParameters().Length == (withArg ? 1 : 0))) found = m;
            methods[key] = found;
            return found;
        }

        /// <summary>Calls a script's method by name, as Unity's messages do; false when the script has none.</summary>
        internal static bool Call(Component c, string name, object arg, bool withArg)
        {
            MethodInfo m = FindMethod(c.GetType(), name, withArg && arg != null);
            if (m == null) return false;
            object[] args = m.GetParameters().Length == 0 ? new object[0] : new object[] { withArg ? arg : null };
            try
            {
                object result = m.Invoke(c, args);
                if (result is IEnumerator e && c is MonoBehaviour mb) mb.StartCoroutine(e);
            }
            catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); }
            catch (System.ArgumentException ex) { Debug.LogException(ex); }
            return true;
        }

        internal static void Wake(Component c)
        {
            if (!(c is MonoBehaviour b)) return;
            if (!b.awoken) { b.awoken = true; Call(b, "Awake", null, false); }
            if (b.enabled && !b.IsGone && b.go.activeInHierarchy) Call(b, "OnEnable", null, false);
        }

        static IEnumerable<GameObject> Tree(GameObject go)
        {
            yield return go;
            foreach (Transform child in go.transform.children.ToArray())
                foreach (GameObject g in Tree(child.gameObject)) yield return g;
        }

        internal static void Activate(GameObject root, bool fresh = false)
        {
            if (loading) return;
            foreach (GameObject go in Tree(root).ToArray())
                if (go.activeInHierarchy && !go.destroyed)
                    foreach (Component c in go.components.ToArray())
                        if (go.activeInHierarchy && !(fresh && c is Behaviour b && b.awoken)) Wake(c);
        }

        /// <summary>The object was active and is no longer: its scripts and those of its active children are disabled.</summary>
        internal static void Deactivate(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour b && b.awoken && b.enabled && !loading) Call(b, "OnDisable", null, false);
            foreach (Coroutine co in routines) if (co.owner.go == go) co.done = true;
            foreach (Transform child in go.transform.children.ToArray())
                if (child.gameObject.activeFlag) Deactivate(child.gameObject);
        }

        internal static void ScheduleDestroy(Object obj, double when) { destroys.Add(new KeyValuePair<Object, double>(obj, when)); }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is Component c)
            {
                if (c is MonoBehaviour b && b.awoken && b.enabled && c.go.activeInHierarchy && c.go.inScene) Call(b, "OnDisable", null, false);
                c.destroyed = true;
                c.go.components.Remove(c);
                Forget(c.go, c);
                return;
            }
            GameObject go = (GameObject)obj;
            if (go.inScene && go.activeInHierarchy) Deactivate(go);
            foreach (GameObject g in Tree(go).ToArray())
            {
                foreach (Component comp in g.components.ToArray()) if (comp is MonoBehaviour b && b.awoken) Call(b, "OnDestroy", null, false);
                g.destroyed = true;
                foreach (Component comp in g.components) comp.destroyed = true;
                Forget(g, null);
            }
            if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
        }

        static void Forget(GameObject go, Component only)
        {
            foreach (Coroutine co in routines) if (co.owner.go == go && (only == null || co.owner == (object)only)) co.done = true;
            invokes.RemoveAll(i => i.owner.go == go && (only == null || i.owner == (object)only));
        }

        internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject src = original as GameObject ?? ((Component)original).gameObject;
            Dictionary<object, object> map = new Dictionary<object, object>();
            List<Component> made = new List<Component>();
            GameObject copy = Clone(src, map, made);
            copy.name = src.name + "(Clone)";
            foreach (Component c in made)
                for (System.Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (!f.FieldType.IsValueType && f.GetValue(c) is object v && map.TryGetValue(v, out object to)) f.SetValue(c, to);
            copy.transform.localPosition = position;
            copy.transform.rotation = rotation;
            if (copy.activeInHierarchy) Activate(copy);
            return original is GameObject ? copy : (Object)map[original];
        }

        static GameObject Clone(GameObject src, Dictionary<object, object> map, List<Component> made)
        {
            GameObject copy = new GameObject(src.name, true);
            copy.tag = src.tag;
            copy.activeFlag = src.activeFlag;
            map[src] = copy;
            copy.components.Clear();
            foreach (Component c in src.components)
            {
                // Every field is copied as it stands, private and non-serialized ones too, and
                // arrays, lists and other references stay shared with the original unless they
                // point at one of the copied objects. Unity copies only serialized fields and
                // gives the copy its own arrays and lists.
                Component cc = (Component)c.CloneRaw();
                cc.go = copy;
                if (cc is Behaviour b) { b.awoken = false; b.started = false; }
                if (cc is Transform tr) { tr.children = new List<Transform>(); tr.parentTransform = null; }
                copy.components.Add(cc);
                map[c] = cc;
                made.Add(cc);
            }
            foreach (Transform child in src.transform.children)
            {
                GameObject cg = Clone(child.gameObject, map, made);
                cg.transform.parentTransform = copy.transform;
                copy.transform.children.Add(cg.transform);
            }
            return copy;
        }

        static void EachBehaviour(System.Action<MonoBehaviour> act)
        {
            foreach (GameObject go in Scene())
            {
                if (!go.activeInHierarchy || go.destroyed) continue;
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour b && b.enabled && !b.IsGone && go.activeInHierarchy) act(b);
            }
        }

        internal static void Advance(Coroutine co)
        {
            bool more;
            try { more = co.routine.MoveNext(); }
            catch (System.Exception ex) { Debug.LogException(ex); more = false; }
            if (!more) { co.done = true; return; }
            co.waitFor = null; co.wakeTime = -1; co.resumeFrame = frame + 1;
            object y = co.routine.Current;
            if (y is WaitForSeconds w) co.wakeTime = time + w.seconds;
            else if (y is Coroutine other) co.waitFor = other;
        }

        /// <summary>Runs Start on every active script that has not had it, as Unity does before a script's first Update or event.</summary>
        internal static void StartPending()
        {
            bool any = true;
            while (any)
            {
                any = false;
                EachBehaviour(b => { if (!b.started) { b.started = any = true; Call(b, "Start", null, false); } });
            }
        }

        internal static void Step(float dt)
        {
            Time.deltaTime = dt * Time.timeScale;
            time += Time.deltaTime;
            frame++;
            Input.BeginFrame();
            StartPending();
            EachBehaviour(b => { if (b.started) Call(b, "Update", null, false); });
            foreach (Coroutine co in routines.ToArray())
            {
                if (co.done || co.owner.IsGone || !co.owner.go.activeInHierarchy) continue;
                if (co.waitFor != null ? co.waitFor.done : co.wakeTime >= 0 ? time + 1e-6 >= co.wakeTime : frame >= co.resumeFrame) Advance(co);
            }
            routines.RemoveAll(c => c.done);
            foreach (Invoker inv in invokes.ToArray())
            {
                while (invokes.Contains(inv) && time + 1e-6 >= inv.next && !inv.owner.IsGone)
                {
                    inv.next += System.Math.Max(inv.rate, 1e-4);
                    if (!Call(inv.owner, inv.method, null, false)) Debug.LogError("Trying to Invoke method: " + inv.owner.GetType().Name + "." + inv.method + " couldn't be called.");
                }
            }
            EachBehaviour(b => { if (b.started) Call(b, "LateUpdate", null, false); });
            EachBehaviour(b => { if (b.started) Call(b, "OnGUI", null, false); });
            // Physics here only moves each active Rigidbody2D by its velocity times the scaled
            // deltaTime, after the scripts' updates. Unity's physics runs on a fixed timestep
            // before Update and also applies gravity, drag and collisions.
            foreach (GameObject go in Scene())
                if (go.activeInHierarchy && go.GetComponent<Rigidbody2D>() is Rigidbody2D body)
                    go.transform.position = go.transform.position + (Vector3)(body.velocity * Time.deltaTime);
            foreach (KeyValuePair<Object, double> d in destroys.ToArray())
                if (time + 1e-6 >= d.Value) { destroys.Remove(d); DestroyNow(d.Key); }
            objects.RemoveAll(o => o.destroyed);
            Input.EndFrame();
            if (pendingLevel != null) { string level = pendingLevel; pendingLevel = null; LoadNow(level); }
        }

        internal static void LoadNow(string level)
        {
            if (!scenes.TryGetValue(level, out System.Action build)) { Debug.LogError("Level '" + level + "' couldn't be loaded"); return; }
            foreach (GameObject go in Scene()) if (go.transform.parent == null) DestroyNow(go);
            objects.Clear(); routines.Clear(); invokes.Clear(); destroys.Clear();
            Debug.Log("LoadLevel " + level);
            Application.loadedLevelName = level;
            loading = true;
            try { build(); }
            finally { loading = false; }
            foreach (GameObject go in Scene()) if (go.transform.parent == null && go.activeInHierarchy) Activate(go, true);
        }
    }
}

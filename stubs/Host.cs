// Host hooks of the engine stand-in: what the Unity player itself does (frames, touches, keys, triggers, scenes, assets).
namespace UnityEngine
{
    public static class Host
    {
        /// <summary>Every line the game logged, in order.</summary>
        public static readonly List<string> Log = new List<string>();
        public static bool Echo = true;
        public static bool QuitRequested;

        internal static void Write(string line)
        {
            Log.Add(line);
            if (Echo) System.Console.WriteLine(line);
        }

        /// <summary>A fresh start of the game: forgets the scene, game time, input, the SDKs' state and the prefs read from the file
        /// (PLAYERPREFS_PATH is read again).</summary>
        public static void Reset()
        {
            Engine.objects.Clear(); Engine.routines.Clear(); Engine.invokes.Clear(); Engine.destroys.Clear();
            Engine.resources.Clear(); Engine.scenes.Clear(); Engine.pendingLevel = null;
            Engine.time = 0; Engine.frame = 0; Time.timeScale = 1; AudioListener.volume = 1;
            Input.BeginFrame(); Input.EndFrame();
            PlayerPrefs.Reload();
            Log.Clear();
            QuitRequested = false;
            Input.multiTouchEnabled = false;
            Social.Reset();
            Vungle.Reset(); Vungle.HasAd = true;
            ADCAdManager.HasAd = true; UnityEngine.Advertisements.Advertisement.HasAd = true; GoogleMobileAds.Api.InterstitialAd.HasAd = true;
            AndroidJavaObject.PayNextPurchase = false;
            IgaworksUnityAOS.IgaworksUnityPluginAOS.Reset();
        }

        public static void RegisterScene(string name, System.Action build) { Engine.scenes[name] = build; }
        public static void RegisterResource(string path, Object asset) { Engine.resources[path] = asset; }

        /// <summary>Loads a scene at once, as the player does at its start.</summary>
        public static void LoadLevel(string name) { Engine.LoadNow(name); }

        public static void Frame(float step) { Engine.Step(step); }

        /// <summary>Runs the given game time in frames of the given step.</summary>
        public static void Run(float seconds, float step = 1f / 30f)
        {
            int frames = (int)System.Math.Round(seconds / step);
            for (int i = 0; i < frames; i++) Engine.Step(step);
        }

        public static void Tap(float x = 568, float y = 320)
        {
            Input.Queue(new Touch { position = new Vector2(x, y), phase = TouchPhase.Began });
        }

        public static void Key(KeyCode key) { Input.QueueKey(key); }

        /// <summary>Makes an object outside the scene: no callbacks, not found by Find, a template for Instantiate.</summary>
        public static GameObject Prefab(string name)
        {
            Engine.MakingPrefab = true;
            try { return new GameObject(name); }
            finally { Engine.MakingPrefab = false; }
        }

        /// <summary>Any object of the scene by name, inactive ones too.</summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.Scene()) if (go.name == name) return go;
            return null;
        }

        /// <summary>The scene's objects of that name (all of them for null), inactive ones too.</summary>
        public static GameObject[] FindAll(string name) { return System.Array.FindAll(Engine.Scene(), go => name == null || go.name == name); }

        /// <summary>What a wired button does: calls the method on the object's scripts, shown or hidden, or sets the object
        /// active ("SetActive", "true"/"false").</summary>
        public static void Click(GameObject target, string method, object arg = null)
        {
            Engine.StartPending();
            if (method == "SetActive") target.SetActive(System.Convert.ToBoolean(arg));
            else target.Receive(method, arg, "Button method ");
        }

        /// <summary>Two colliders meet (enter) or part (exit): both objects' scripts are told, while both are active with colliders enabled.</summary>
        public static void Trigger(GameObject a, GameObject b, bool enter = true)
        {
            if (a == null || b == null || !a.activeInHierarchy || !b.activeInHierarchy) return;
            Collider2D ca = ColliderOf(a), cb = ColliderOf(b);
            if (!ca.enabled || !cb.enabled) return;
            Engine.StartPending();
            string message = enter ? "OnTriggerEnter2D" : "OnTriggerExit2D";
            foreach (Component c in a.components.ToArray()) if (c is MonoBehaviour && !c.IsGone && a.activeInHierarchy) Engine.Call(c, message, cb, true);
            foreach (Component c in b.components.ToArray()) if (c is MonoBehaviour && !c.IsGone && b.activeInHierarchy) Engine.Call(c, message, ca, true);
        }

        static Collider2D ColliderOf(GameObject go) { return go.GetComponent<Collider2D>() ?? go.AddComponent<BoxCollider2D>(); }
    }
}

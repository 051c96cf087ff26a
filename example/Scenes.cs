// The engine's part: builds the game's scenes in code (the scene files are not part of the scripts), registers the
// Resources assets and wires the scripts' public fields as the inspector would.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder clears shared, makes the scene's objects, adds the SoundManager and calls WireAll
/// last, so wiring sees every object and every shared name of that scene.
/// </summary>
public static class Scenes
{
    /// <summary>Every sound name the scripts play; each gets a blank 1 s placeholder clip.</summary>
    public static readonly string[] SoundNames =
    {
        "button", "clear", "not_money", "coin", "gun", "bazuka", "rasor", "complete", "portal", "nogada", "aesteoid", "dril", "warn",
    };

    /// <summary>Objects that several scripts share under the same field name.</summary>
    static Dictionary<string, object> shared;

    public static void Register()
    {
        // Pairs each scene name that Host.LoadLevel or Application.LoadLevel is given with the
        // method that builds it.
        Host.RegisterScene("IntroScene", BuildIntro);
        Host.RegisterScene("StoryScene", BuildStory);
        Host.RegisterScene("LifeScene", BuildLife);
    }

    /// <summary>
    /// The parent is set before SetActive, so an object made inactive also hides its children
    /// through activeInHierarchy; a null tag leaves the default tag.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true, string tag = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        if (tag != null) go.tag = tag;
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Returns the new component, so a field on it can be set in the same expression.
    /// </summary>
    static T With<T>(GameObject go) where T : Component { return go.AddComponent<T>(); }

    /// <summary>A child holding a text of the given kind.</summary>
    static GameObject Label<T>(string name, GameObject parent, bool active = true) where T : Component
    {
        // T is the component to add, but the object is returned, so callers that want the
        // component call GetComponent on it.
        GameObject go = Make(name, parent, active);
        go.AddComponent<T>();
        return go;
    }

    static void BuildIntro()
    {
        // A fresh dictionary per build, so WireAll never hands a script an object from a scene
        // built earlier.
        shared = new Dictionary<string, object>();
        GameObject logo = Make("logo");
        CtrLogo ctrLogo = With<CtrLogo>(logo);
        // Set by hand; WireAll skips fields that already hold a value.
        ctrLogo.txt = Label<tk2dTextMesh>("touch_txt", logo).GetComponent<tk2dTextMesh>();
        // The SoundManager exists before WireAll, so a script field of that type resolves to it
        // instead of staying unset.
        Sound();
        WireAll();
    }

    static void BuildStory()
    {
        shared = new Dictionary<string, object>();
        With<InitStory>(Make("story"));
        Sound();
        WireAll();
    }

    static void Sound()
    {
        SoundManager sound = With<SoundManager>(Make("SoundManager"));
        // Each name gets a clip of length 1, so SoundManager.GetClip finds one for every listed
        // name and AudioSource.isPlaying turns false one second after Play.
        foreach (string n in SoundNames) sound.Clips.Add(new AudioClip { name = n, length = 1f });
    }

    static void BuildLife()
    {
        shared = new Dictionary<string, object>();
        // Fills shared with Zombie, WaveMon01 to WaveMon03, Coin and UpText, and registers the
        // bullet resources, before any script is wired.
        Prefabs();
        Sound();
        With<AndroidManager>(Make("AndroidManager"));
        GameObject ui = Make("ui");

        // Popups and panels, shared by every script that names them.
        Share("Back", Make("Back", ui, false));
        // The key and the object name differ: a field named MomentMessagePopObj receives the
        // object named MomentMessagePop.
        GameObject moment = Share("MomentMessagePopObj", Make("MomentMessagePop", ui, false));
        With<CtrMomentMessagePop>(moment).txt = Label<Text>("txt", moment).GetComponent<Text>();
        // Sprite lists are not filled by WireAll, which only resolves UnityEngine.Object fields,
        // so they are given here as named placeholders.
        With<CtrGrimPop>(Share("GrimPop", Make("GrimPop", ui, false))).ItemSprite = Sprites("none");
        GameObject quiz = Share("QuizPop", Make("QuizPop", ui, false));
        With<Quiz>(quiz); Label<Text>("answer", quiz);
        GameObject quizLast = Share("QuizLastPop", Make("QuizLastPop", ui, false));
        With<QuizLast>(quizLast); Label<Text>("answer", quizLast);
        With<Map>(Share("Map", Make("Map", ui)));
        With<CtrExit>(Share("ExitPop", Make("ExitPop", ui, false)));
        GameObject notice = Share("Notice", Make("Notice", ui, false));
        // One object under two keys, so fields named Notice or notice both get it.
        shared["notice"] = notice;
        With<CtrNoticePop>(notice);
        With<CtrVoicePop>(Share("TalkBox01", Make("TalkBox01", ui, false)));
        Label<Text>("txt", Share("TalkBox", Make("TalkBox", ui, false)));
        With<CtrMissionScroll>(Share("MissionPop", Make("MissionPop", ui, false))).ItemSprite = Sprites("box_level", "house01_level", "zombie_level",
            "gitbal_level", "bazuka_level", "girl_level", "hongsu_level", "boss_level", "escape_level", "key_level", "paper_level", "portal_level",
            "master_level", "jandi_level", "wave_level");
        With<CtrItemScroll>(Share("ItemScroll", Make("ItemScroll", ui, false)));
        GameObject upgrade = Share("UpgradeScroll", Make("UpgradeScroll", ui, false));
        With<CtrFriendScroll>(upgrade);
        // i runs 0 to 6: i = 3 makes BuyButton03 under UpgradeScroll, shared as BuyButton03_t,
        // with a child price that holds a Text.
        for (int i = 0; i <= 6; i++) Label<Text>("price", Share("BuyButton0" + i + "_t", Make("BuyButton0" + i, upgrade)));
        With<CtrGettemRect>(Share("GettemScroll", Make("GettemScroll", ui, false)));
        GameObject waste = Share("WasteObj", Make("WasteObj", ui, false));
        With<CtrWastObj>(waste);
        // Both scrolls sit under WasteObj, which starts hidden, so they stay hidden until it and
        // they are shown.
        With<CtrMyWastItemRect>(Share("GroundScroll", Make("GroundScroll", waste, false)));
        With<CtrMyScroll>(Share("JewarlyScroll", Make("JewarlyScroll", waste, false)));
        With<CtrBomulScroll>(Make("BomulScroll", waste));
        Share("RightScrollBG01", Make("RightScrollBG01", ui, false));
        Share("x_upgrade_btn", Make("x_upgrade_btn", ui, false));
        GameObject jail = Share("JailButton", Make("JailButton", ui, false));
        // This is the price child that a path such as "JailButton/price" reaches.
        Label<TextMesh>("price", jail);
        Share("MainButton", Make("MainButton", ui));
        Share("BoosterButton", Make("BoosterButton", ui, false));
        Share("ArrowButton", Make("ArrowButton", ui));
        // Each arrow is shared under its own name and under a short key, LB or RB.
        shared["LB"] = Share("LeftArrow", Make("LeftArrow", ui));
        shared["RB"] = Share("RightArrow", Make("RightArrow", ui));
        // The key SB maps to the object named SitButton.
        Share("SB", Make("SitButton", ui));
        Share("wave_obj", Make("wave_obj", ui));
        // Label returns the object, so the object is shared; a TextMesh field named wave_txt still
        // gets its TextMesh through Resolve's GetComponent.
        Share("wave_txt", Label<TextMesh>("wave_txt", ui, false));
        Share("MoveSceneTxt", Label<TextMesh>("MoveSceneTxt", ui));
        Share("mute_img", Label<tk2dSprite>("mute_img", ui));
        foreach (string n in new[] { "BoosterText", "ItemNumText", "BoosterTextG", "ItemNumTextG", "BoosterTextA", "ItemNumTextA" })
            Share(n, Label<TextMesh>(n, ui));
        foreach (string n in new[] { "CounterText", "CounterTextG", "CounterTextA" })
            Share(n, Label<TextMesh>(n, ui, false));
        Share("money_txt", Label<TextMesh>("money_txt", ui));
        With<NoAdsPop>(Make("NoAdsPop", ui, false));
        With<CtrCheckPop>(Make("CheckPop", ui, false));
        With<CtrConPop>(Make("ConPop", ui, false)).ItemSprite = Sprites("mission_girl");
        With<CtrStreepSelectPop>(Make("StreepSelectPop", ui, false));
        GameObject message = Make("Message", ui);
        With<CtrMessage>(message); Label<TextMesh>("txt", message);
        With<CtrAddFunction>(Make("AddFunction", ui));
        GameObject yesNo = Make("YesNoPop", ui);
        With<YesNoPop>(yesNo); Label<Text>("expl", yesNo); Label<Text>("price", yesNo);
        // With returns the component; gameObject leads back to its object, which also gets an
        // Image.
        With<CtrAppearEffect>(Make("AppearEffect", ui)).gameObject.AddComponent<Image>();
        With<HUDFPS>(Make("HUDFPS", ui));
        With<StartPos>(Make("StartPos", ui));
        GameObject hit = Make("AttackPointText", ui);
        With<TextMesh>(hit); With<AttackPointText>(hit);
        With<CtrMoney>(Make("money_effect", ui));
        With<CtrPapyun>(Make("papyun", ui));

        // Cameras.
        Share("bg_camera_t", Make("bg_camera"));
        Share("ui_camera", Make("ui_camera"));
        GameObject cam = Make("MainCamera");
        Share("MainCamera", With<Camera>(cam).gameObject);
        // Camera, CtrlCamZoomMove and tk2dCamera share one object; the zoom camera field is set by
        // hand to the tk2dCamera on it.
        With<CtrlCamZoomMove>(cam).aTk2dZoomCam = With<tk2dCamera>(cam);

        // Managers.
        With<TouchManager>(Make("touch_manager", null, true, "touch_manager"));
        GameObject houseGun = Make("house_gun");
        With<Animation>(houseGun);
        Share("house_gun_flare", Make("house_gun_flare", houseGun));
        With<UIManager>(Make("ui_manager", null, true, "ui_manager"));
        GameObject gm = Make("gamemanager", null, true, "gamemanager");
        // Four scripts on one object.
        With<GameManager>(gm); With<ThikingStory>(gm); With<AutoSave>(gm); With<SaveRoutine>(gm);
        With<MovieAdsManager>(Make("ads_manager", null, true, "ads_manager"));
        GameObject earn = Make("earn_manager", null, true, "earn_manager");
        With<EarnManager>(earn);
        // character01 to character06 start hidden under earn_manager, each with hidden hat and
        // jungjang children.
        for (int i = 1; i <= 6; i++)
        {
            GameObject c = Make("character0" + i, earn, false);
            Make("hat", c, false); Make("jungjang", c, false);
        }
        GameObject pm = Share("PM", Make("PM"));
        With<PM>(pm);

        // The player.
        GameObject me = Make("me", null, true, "me");
        With<CtrMe>(me); With<BoxCollider2D>(me);
        GameObject img = Make("img", me);
        // The same img object is shared under two keys, char_animator and charac_t.
        Share("char_animator", With<tk2dSpriteAnimator>(img).gameObject);
        With<tk2dSprite>(img);
        Share("charac_t", img);
        Share("gun01", Make("gun01", img, false));
        Share("gun02", Make("gun02", img, false));
        Make("jandi", img, false); Make("dril", img, false);
        Make("sheep", me, false); Make("helmat", me, false);
        // The key Portal maps to the hidden object portal_room.
        Share("Portal", Make("portal_room", null, false, "portal_room"));

        // The grounds are built before WireAll so their scripts are wired too.
        Grounds();
        WireAll();
    }

    static void Grounds()
    {
        GameObject bm = Make("back_manager", null, true, "back_manager");
        With<BackManager>(bm);
        With<RoomManager>(Make("room", bm));
        Make("jail", bm);
        Make("mon_pos", bm);
        // mon_pos is fetched again by name and shared under the key mon_pos_t.
        shared["mon_pos_t"] = Host.Find("mon_pos");

        // Each ground hangs under back_manager and carries a tag equal to its name.
        GameObject z = Make("ground_zombie", bm, true, "ground_zombie");
        With<ZombieGround>(z);
        foreach (string n in new[] { "house", "gitbal", "portal_z", "sea_z", "box01", "box02", "wall_boss_right", "wall01_left",
            "wall_left", "wall_right", "wall02_left", "girl", "master01", "tower", "tower_left", "rocket_luncher", "wall_right_end_zombie",
            "house_left", "house_right", "fire_stop_z" })
            Make(n, z);
        Make("paper01", z, false); Make("paper02", z, false);
        // Make returns the new cave object, so cave01 becomes its child.
        With<CaveEnter>(Make("cave01", Make("cave", z)));
        foreach (string n in new[] { "wall01_right", "wall_hongsu_left", "wall02_right", "wall03_right", "wall04_right" }) Breakable(n, z);
        GameObject boss = Make("boss01_z", z);
        With<Boss_Z>(boss); Label<TextMesh>("energy", boss);
        // cave02 to cave05 each get a Cave script; the JallaNix objects below end in _z here and
        // in _p on the portal ground.
        for (int i = 2; i <= 5; i++) With<Cave>(Make("cave0" + i, z));
        for (int i = 1; i <= 6; i++) With<JallaNix>(Make("jallanix0" + i + "_z", z));

        GameObject p = Make("ground_portal", bm, true, "ground_portal");
        With<PortalGround>(p);
        Make("paper03", p, false);
        foreach (string n in new[] { "box03", "portal_master", "wall02_p_right", "wall_portal_left", "fire_stop" }) Make(n, p);
        Breakable("wall01_p_right", p);
        for (int i = 1; i <= 6; i++) With<JallaNix>(Make("jallanix0" + i + "_p", p));
        GameObject space = Make("space", p);
        With<ShowIconSpace>(space);
        foreach (string n in new[] { "icons", "icons01", "icons02", "icons03" }) Make(n, space, false);

        GameObject d = Make("ground_depence", bm, true, "ground_depence");
        With<DepenceGround>(d);
        foreach (string n in new[] { "hole", "key_depence", "paper01_d", "paper02_d", "door_depence01", "zone", "portal_depence", "door_depence",
            "eyemon01_stop", "eyemon02_stop", "wall_depence_zombie_right", "wall_depence_left", "wall_depence_right_end", "ground_box", "pul" })
            Make(n, d);
        Label<tk2dSprite>("house_d", d, false);
        GameObject manhole = Make("manhole", d);
        With<ShowIcon>(manhole); Make("icons", manhole, false);
        foreach (string n in new[] { "ground_dig01", "ground_dig02", "ground_dig03", "ground_dig04", "ground_dig05", "ground_dig06", "ground_dig_left" })
            With<Hole>(Make(n, d));
        With<EyeCannon>(Make("eye_mon01", d));
        With<EyeCannon>(Make("eye_mon02", d));
        Breakable("wall_depence_zombie_left", d);
        Breakable("wall_right_boosterzon", d);
        GameObject beekon = Make("beekon", d);
        With<ShowIconBeekon>(beekon); Make("icons", beekon, false);

        GameObject w = Make("ground_water", bm, true, "ground_water");
        With<WaterGround>(w);
        foreach (string n in new[] { "jamsu_point", "paper01_w", "paper02_w", "zone_red", "door_water_quiz", "wall_water_left", "right_rock_w",
            "left_rock_w", "sea_right_w", "door_water01", "key_water", "rock_under_water", "fish_stop", "see_right_stop", "master_w", "portal_home" })
            Make(n, w);
        Breakable("wall_water_last_right", w);
        With<FishLuncher>(Make("fish_luncher", w));
        // Cross.speed is set here because WireAll leaves value-type fields untouched: a boxed
        // float is never null.
        With<Cross>(Make("cross", w)).speed = 90f;
    }

    /// <summary>
    /// A wall holding a Wall script and two tk2dSprite children, img01 and img02.
    /// </summary>
    static void Breakable(string name, GameObject parent)
    {
        GameObject wall = Make(name, parent);
        With<Wall>(wall);
        Label<tk2dSprite>("img01", wall); Label<tk2dSprite>("img02", wall);
    }

    /// <summary>The Resources assets and the prefab fields: bullets with their power, missiles, monsters, coin and floating text.</summary>
    static void Prefabs()
    {
        Bullet("gun01", 50); Bullet("gun02", 150); Bullet("house_gun01", 500); Bullet("house_gun02", 1500);
        Missile("eye_misile01"); Missile("eye_misile02"); Missile("fish");

        // The zombie prefab carries its tag, its script, a collider and an energy child with a
        // TextMesh, and is shared as Zombie.
        GameObject zombie = Host.Prefab("zombie");
        zombie.tag = "zombie";
        zombie.AddComponent<Zombie>(); zombie.AddComponent<BoxCollider2D>();
        PrefabChild<TextMesh>("energy", zombie);
        shared["Zombie"] = zombie;
        // i = 2 gives the tag d_02, sort 2 and the key WaveMon02.
        for (int i = 1; i <= 3; i++)
        {
            GameObject mon = Host.Prefab("d_0" + i);
            mon.tag = "d_0" + i;
            mon.AddComponent<DepenceZombie01>().sort = i;
            mon.AddComponent<BoxCollider2D>();
            PrefabChild<TextMesh>("energy", mon);
            shared["WaveMon0" + i] = mon;
        }
        GameObject coin = Host.Prefab("coin");
        coin.AddComponent<Coin>(); coin.AddComponent<Rigidbody2D>();
        shared["Coin"] = coin;
        GameObject upText = Host.Prefab("uptext");
        upText.AddComponent<TextMesh>(); upText.AddComponent<CtrUpText>();
        shared["UpText"] = upText;
    }

    /// <summary>
    /// The child is made through Host.Prefab as well, then parented under the prefab.
    /// </summary>
    static void PrefabChild<T>(string name, GameObject parent) where T : Component
    {
        GameObject child = Host.Prefab(name);
        child.transform.parent = parent.transform;
        child.AddComponent<T>();
    }

    /// <summary>
    /// power differs per bullet, from 50 for gun01 to 1500 for house_gun02; each is registered
    /// under the path Prefabs/bullet/ plus its name.
    /// </summary>
    static void Bullet(string name, int power)
    {
        GameObject b = Host.Prefab(name);
        b.AddComponent<Bullet>().power = power;
        b.AddComponent<Rigidbody2D>(); b.AddComponent<BoxCollider2D>();
        Host.RegisterResource("Prefabs/bullet/" + name, b);
    }

    /// <summary>
    /// Missiles use the same Prefabs/bullet/ path as bullets and take their own name as tag.
    /// </summary>
    static void Missile(string name)
    {
        GameObject m = Host.Prefab(name);
        m.tag = name;
        m.AddComponent<Missile>(); m.AddComponent<Rigidbody2D>(); m.AddComponent<BoxCollider2D>();
        Host.RegisterResource("Prefabs/bullet/" + name, m);
    }

    /// <summary>Blank placeholder pictures under the names a script looks up.</summary>
    static List<Sprite> Sprites(params string[] names) { return names.Select(n => new Sprite { name = n }).ToList(); }

    /// <summary>
    /// Returns the object, so it can be shared and used in one expression.
    /// </summary>
    static GameObject Share(string field, GameObject go) { shared[field] = go; return go; }

    /// <summary>Fills every public field the inspector would: a script by its type, a shared object by the field's name,
    /// else a new child of that name (with the field's component).</summary>
    static void WireAll()
    {
        // Goes over every object Host.FindAll(null) gives and over each public instance field each
        // script declares itself; fields it inherits are not filled.
        foreach (GameObject go in Host.FindAll(null))
            foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
                foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    // A field already set is kept; a UnityEngine.Object that compares equal to
                    // null through its == operator counts as unset.
                    if (f.GetValue(script) != null && !(f.GetValue(script) is UnityEngine.Object o && o == null)) continue;
                    object value = Resolve(f, go);
                    // A null result leaves the field unset.
                    if (value != null) f.SetValue(script, value);
                }
    }

    static object Resolve(FieldInfo f, GameObject owner)
    {
        System.Type type = f.FieldType;
        // GUIStyle is not a UnityEngine.Object, so it is caught before the check below and gets a
        // new instance.
        if (type == typeof(GUIStyle)) return new GUIStyle();
        if (typeof(MonoBehaviour).IsAssignableFrom(type))
        {
            // A script-typed field gets the first such component in FindAll order; none is ever
            // created, so if the scene has none the field stays null.
            foreach (GameObject go in Host.FindAll(null)) if (go.GetComponent(type) is Component c) return c;
            return null;
        }
        // Other non-Object types, such as lists, strings and numbers, are left alone.
        if (!typeof(UnityEngine.Object).IsAssignableFrom(type)) return null;
        GameObject target = shared.TryGetValue(f.Name, out object s) ? s as GameObject : null;
        if (target == null)
        {
            // No shared object of that name: a new child named after the field is made under the
            // script's object, with the field's component except for Transform, which every object
            // has.
            target = Make(f.Name, owner);
            if (typeof(Component).IsAssignableFrom(type) && type != typeof(Transform)) target.AddComponent(type);
        }
        if (type == typeof(GameObject)) return target;
        if (type == typeof(Transform)) return target.transform;
        // A shared object is not given the component, so if it lacks one of the field's type, the
        // result is null and the field stays unset.
        return target.GetComponent(type);
    }
}

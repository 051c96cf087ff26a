/*
 * Controls the player character across the game's grounds. It places the character and the
 * background camera at fixed local y heights for each area, reacts to 2D trigger contacts by
 * object name or tag, and runs the money-farm booster timers. Placement goes through ChangeMyPos
 * for the character and SetCameraPosAndGourndSetting for the camera, which also records the
 * current area in GameVar.DDANG_NAME and GameVar.GROUP_NAME. Each death branch sets
 * GameVar.JAIL_CAUSE before the jail trip, and Jail_Out later reads that cause to choose where to
 * revive. Start must run first because it resolves the managers, the sprite components and the
 * cached transform t that nearly every other method uses, while most progress lives in static
 * GameVar flags persisted through GameVar.Save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class CtrMe : MonoBehaviour
{
    /// <summary>
    /// Interstitial ad that Start creates and requests once; LateUpdate shows it on Escape, but
    /// only if it has finished loading and ads are not turned off.
    /// </summary>
    private InterstitialAd interstitial;
    private int index = 1;
    private ZombieGround aZombieGround;
    private PortalGround aPortalGround;
    private DepenceGround aDepenceGround;
    private ThikingStory aThikingStory;
    private MovieAdsManager aMovieAdsManager;
    private TouchManager aTouchManager;
    private BackManager aBackManager;

    public Camera MainCamera;

    private bool HAND_TOUCH;

    /// <summary>
    /// Both of these come from the child "img": animator plays named clips such as dance, swim or
    /// kok, while man_sprite swaps single frames in Sit.
    /// </summary>
    private tk2dSpriteAnimator animator;
    private tk2dSprite man_sprite;
    private bool MINE;

    public GameObject MomentMessagePopObj;

    public GameObject notice;
    public TextMesh BoosterText;
    public TextMesh ItemNumText;
    public TextMesh CounterText;
    public TextMesh BoosterTextG;
    public TextMesh ItemNumTextG;
    public TextMesh CounterTextG;
    public TextMesh BoosterTextA;
    public TextMesh ItemNumTextA;
    public TextMesh CounterTextA;
    public tk2dTextMesh besu_txt;

    private int health_danwii = 1;
    /// <summary>
    /// Seconds left on the normal booster. CountDown lowers it once per second and sets it back to
    /// 10 when it runs out, so every use lasts ten ticks.
    /// </summary>
    private int count = 10;
    /// <summary>
    /// Seconds left on the gold booster, handled by CountDownG the same way and also reset to 10.
    /// </summary>
    private int countG = 10;
    /// <summary>
    /// Seconds left on the auto-touch booster. CountDownA resets it to 20, so this booster lasts
    /// twice as long as the other two.
    /// </summary>
    private int countA = 20;
    /// <summary>
    /// Per-second countdowns for the two booster zones, each restored to 10 when its zone expires.
    /// </summary>
    private int z_time = 10;
    private int z_red_time = 10;

    /// <summary>
    /// Scratch vectors reused to build new local positions. Each write changes only the component
    /// being moved and copies the others from the current transform.
    /// </summary>
    private Vector3 me_pos;
    private Vector3 bg_camera_pos;

    /// <summary>
    /// Cached transform of this object, assigned in Start; SetMe and most helpers read it, so it
    /// must be set before they run.
    /// </summary>
    private Transform t;
    public Transform bg_camera_t;

    public GameObject ui_camera;
    public GameObject MainButton;
    public GameObject JailButton;
    public GameObject BoosterButton;
    public GameObject ArrowButton;

    public AudioSource Bg;
    public AudioSource EarnBg;

    public TextMesh MoveSceneTxt;

    public GameObject GrimPop;

    public GameObject QuizPop;
    public GameObject QuizLastPop;
    /// <summary>
    /// Flags for the three scripted vertical moves that LateUpdate plays out. They are tested in an
    /// else-if chain, so at most one advances per frame, and EarnMode refuses to start while any of
    /// them is set.
    /// </summary>
    private bool ROCKET_LUNCH;
    private bool JAMSU_LUNCH;
    private bool UP_LUNCH;

    public GameObject Map;
    public GameObject ExitPop;

    public GameObject wave_obj;

    /// <summary>
    /// Scratch vector for DoorBigGun, which writes the world position rather than the local one.
    /// </summary>
    private Vector3 gun_me_pos;

    void Start()
    {
        // Managers are looked up by tag once. If a tag is missing, FindGameObjectWithTag returns
        // null and the GetComponent call throws, so the scene must contain every one of these
        // tags.
        aZombieGround = GameObject.FindGameObjectWithTag("ground_zombie").GetComponent<ZombieGround>();
        aPortalGround = GameObject.FindGameObjectWithTag("ground_portal").GetComponent<PortalGround>();
        aDepenceGround = GameObject.FindGameObjectWithTag("ground_depence").GetComponent<DepenceGround>();
        aThikingStory = GameObject.FindGameObjectWithTag("gamemanager").GetComponent<ThikingStory>();
        aMovieAdsManager = GameObject.FindGameObjectWithTag("ads_manager").GetComponent<MovieAdsManager>();

        aBackManager = GameObject.FindGameObjectWithTag("back_manager").GetComponent<BackManager>();
        aTouchManager = GameObject.FindGameObjectWithTag("touch_manager").GetComponent<TouchManager>();
        animator = transform.FindChild("img").GetComponent<tk2dSpriteAnimator>();
        man_sprite = transform.FindChild("img").GetComponent<tk2dSprite>();
        // t has to be assigned before SetMe, which finds the gun children through it.
        t = transform;

        // SetMe first restores the equipment visuals, and then LoadMyPosition places the character
        // and the camera from the saved GameVar state.
        SetMe();
        LoadMyPosition();

        interstitial = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");

        AdRequest request = new AdRequest.Builder().Build();

        interstitial.LoadAd(request);
    }

    /// <summary>
    /// Restores placement after a load. It branches on GameVar.GROUP_NAME and then on story flags;
    /// each branch sets the character height, usually sets the camera and ground through
    /// SetCameraPosAndGourndSetting, and then hands finer placement to the back manager. A
    /// GROUP_NAME that matches no branch leaves positions untouched, but the SetIdle call at the
    /// end runs in every case.
    /// </summary>
    private void LoadMyPosition()
    {
        if (GameVar.GROUP_NAME.Equals("room"))
        {
            // The room case moves only the character, to -1424, and leaves the camera and the area
            // names as they are.
            ChangeMyPos(-1424f);
        }

        else if (GameVar.GROUP_NAME.Equals("ground_zombie"))
        {
            // The flood escape is still pending, so the character starts inside the house at 310.
            // Once wall_boss_right sets HONGSU_ESCAPE, this branch no longer applies.
            if (GameVar.WALL_WATER_BREAK && !GameVar.HONGSU_ESCAPE)
            {
                ChangeMyPos(310f);
                SetCameraPosAndGourndSetting("ground_zombie");
                aBackManager.SetMyposInHome();
            }

            else if (GameVar.ZOMBIE_GROUND_FIRE_START && !GameVar.ZOMBIE_GROUND_FIRE_END)
            {
                // A fire that has started but not been ended by the fire_stop_z trigger restarts
                // the player at 104, close to the zombie master.
                ChangeMyPos(104f);
                SetCameraPosAndGourndSetting("ground_zombie");
                aBackManager.SetMyposInCloseZombieMaster();
                aBackManager.SetIdle();
            }

            else if (GameVar.ON_TOWER)
            {
                // ON_TOWER is set when the rocket ride in LateUpdate finishes. This branch repeats
                // that ride's final steps and does not call SetCameraPosAndGourndSetting, so the
                // camera is not moved here.
                ChangeMyPos(2263f);
                aBackManager.SetIdle();
                aBackManager.Arrow_true();
                aBackManager.MoveTopOfTower();
            }

            else
            {
                ChangeMyPos(104f);
                SetCameraPosAndGourndSetting("ground_zombie");
                aBackManager.LoadSavedPosition();
            }
        }

        else if (GameVar.GROUP_NAME.Equals("ground_portal"))
        {
            if (GameVar.PORTAL_GROUND_FIRE_START && !GameVar.PORTAL_GROUND_FIRE_END)
            {
                // Both portal branches use the same height, 5471. They differ only in the
                // back-manager placement that follows: in front of the fire while it burns,
                // otherwise the saved position.
                ChangeMyPos(5471f);
                SetCameraPosAndGourndSetting("ground_portal");
                aBackManager.SetMyposInPortalWorldFrontofFire();
                aBackManager.SetIdle();
            }

            else
            {
                ChangeMyPos(5471f);
                SetCameraPosAndGourndSetting("ground_portal");
                aBackManager.LoadSavedPosition();
            }
        }

        else if (GameVar.GROUP_NAME.Equals("jail"))
        {
            // Shows the revive button with its price formatted by Literal. For example, a level 5
            // player costs 10000, which is displayed as 1만.
            JailButton.SetActive(true);
            JailButton.transform.FindChild("price").gameObject.GetComponent<TextMesh>().text = Literal(Jail_Out_price());
            ChangeMyPos(18798f);
            SetCameraPosAndGourndSetting("jail");
            aBackManager.LoadSavedPosition();
        }

        else if (GameVar.GROUP_NAME.Equals("ground_depence"))
        {
            if (GameVar.DEPENCE_GROUND_EYE_START01 && !GameVar.DEPENCE_GROUND_EYE_END01)
            {
                // An eye-monster fight that has started but has not been ended by the matching
                // eyemon stop trigger restarts in the hole at 9327, with the camera lowered to the
                // hole height of 9198.
                ChangeMyPos(9327f);
                SetCameraPosAndGourndSetting("ground_depence");
                BGCamera_In_DepenceWorld_in_hole();
                aBackManager.SetMyposInDepenceWorldAfterDidBuyEyeMon();
                aBackManager.SetIdle();
            }

            else if (GameVar.DEPENCE_GROUND_EYE_START02 && !GameVar.DEPENCE_GROUND_EYE_END02)
            {
                ChangeMyPos(9327f);
                SetCameraPosAndGourndSetting("ground_depence");
                BGCamera_In_DepenceWorld_in_hole();
                aBackManager.SetMyposInDepenceWorldAfterDidBuyEyeMon01();
                aBackManager.SetIdle();
            }
                    
            else if(GameVar.MANHOLE_OPNE)
            {
                // With the manhole open, SetCameraPosAndGourndSetting has already chosen the hole
                // camera, and the extra BGCamera call after LoadSavedPosition also resets the
                // camera's x to 0.
                ChangeMyPos(9327f);
                SetCameraPosAndGourndSetting("ground_depence");
                aBackManager.LoadSavedPosition();
                BGCamera_In_DepenceWorld_in_hole();
            }

            else
            {
                // With the manhole still closed, the character starts on the surface at 9634,
                // matching the camera height of 9560 chosen for that case.
                ChangeMyPos(9634f);
                SetCameraPosAndGourndSetting("ground_depence");
                aBackManager.LoadSavedPosition();
            }
        }

        else if (GameVar.GROUP_NAME.Equals("ground_water"))
        {
            //바닷가에 난입한 경우
            if (!GameVar.IN_WATER && GameVar.OUT_WATER)
            {
                // The water cases are keyed on IN_WATER and OUT_WATER. The first two give the same
                // shore height, 14187, and are handled identically here.
                ChangeMyPos(14187f);
                SetCameraPosAndGourndSetting("ground_water");
                aBackManager.LoadSavedPosition();
            }
            
            //바닷 속에 있는 경우
            else if (GameVar.IN_WATER && GameVar.OUT_WATER)
            {
                ChangeMyPos(14187f);
                SetCameraPosAndGourndSetting("ground_water");
                aBackManager.LoadSavedPosition();   
            }
            
            //바닷 낚시터에 있는 경우
            else if (GameVar.IN_WATER && !GameVar.OUT_WATER)
            {
                //키가 없는 경우
                if (!GameVar.KEY_WATER_DOOR)
                {
                    // In the fishing area without the door key, the character is placed at
                    // 12830.15 with the helmet on; this is the height where the LunchJamsu dive
                    // stops.
                    ChangeMyPos(12830.15f);
                    OnHelmat();
                    SetCameraPosAndGourndSetting("ground_water");
                    aBackManager.SetMyposBeforeFishStart();
                }

                //키를 얻은 경우
                else
                {
                    // With the key, or in the initial state, the character is placed at 14296 and
                    // the swim state is cleared.
                    ChangeMyPos(14296f);
                    SetCameraPosAndGourndSetting("ground_water");
                    GameVar.ON_SWIM = false;
                }
            }
            
            //수영장 초기
            else
            {
                ChangeMyPos(14296f);
                SetCameraPosAndGourndSetting("ground_water");
                GameVar.ON_SWIM = false;
            }
        }

        // Runs after every branch, including when no branch matched.
        aBackManager.SetIdle();
    }

    /// <summary>
    /// Revives the character at a spot chosen from GameVar.JAIL_CAUSE, which the death branches of
    /// OnTriggerEnter2D and portal set before the jail trip. A cause that matches no branch moves
    /// nothing but still saves. It is called only from Jail_Out, after the price has been paid.
    /// </summary>
    private void LoadMyPositionForJailOut()
    {
        if (GameVar.JAIL_CAUSE.Equals("zombie"))
        {
            // Before a zombie-death revival, every object tagged zombie is destroyed, and then the
            // character goes home.
            GameObject[] mons = GameObject.FindGameObjectsWithTag("zombie");

            foreach (GameObject mon in mons)
            {
                Destroy(mon);
            }

            // HOUSE01 chooses between the house height 310 and the ground height 104. Both paths
            // call SetMyposInHome.
            if (GameVar.HOUSE01)
            {
                ChangeMyPos(310f);
                SetCameraPosAndGourndSetting("ground_zombie");
                aBackManager.SetMyposInHome();
                aBackManager.SetIdle();
            }

            else
            {
                ChangeMyPos(104f);
                SetCameraPosAndGourndSetting("ground_zombie");
                aBackManager.SetMyposInHome();
                aBackManager.SetIdle();
            }
        }

        else if (GameVar.JAIL_CAUSE.Equals("boss01_z"))
        {
            if (GameVar.HOUSE01)
            {
                ChangeMyPos(310f);
                SetCameraPosAndGourndSetting("ground_zombie");
                aBackManager.SetMyposInHome();
                aBackManager.SetIdle();
            }

            else
            {
                ChangeMyPos(104f);
                SetCameraPosAndGourndSetting("ground_zombie");
                aBackManager.SetMyposInHome();
                aBackManager.SetIdle();
            }
        }

        else if (GameVar.JAIL_CAUSE.Equals("sea_z"))
        {
            // A sea death always revives at the house height of 310, whatever HOUSE01 holds.
            ChangeMyPos(310f);
            SetCameraPosAndGourndSetting("ground_zombie");
            aBackManager.SetMyposInHome();
            aBackManager.SetIdle();
        }

        else if (GameVar.JAIL_CAUSE.Equals("jallanix_z"))
        {
            ChangeMyPos(104f);
            SetCameraPosAndGourndSetting("ground_zombie");
            aBackManager.SetMyposInCloseZombieMaster();
            aBackManager.SetIdle();
        }

        else if (GameVar.JAIL_CAUSE.Equals("jallanix_p"))
        {
            ChangeMyPos(5471f);
            SetCameraPosAndGourndSetting("ground_portal");
            aBackManager.SetMyposInPortalWorldFrontofFire();
            aBackManager.SetIdle();
        }

        else if (GameVar.JAIL_CAUSE.Equals("wrong_portal_in_portal_world"))
        {
            ChangeMyPos(5471f);
            SetCameraPosAndGourndSetting("ground_portal");
            aBackManager.SetMyposInPortalWorld();
            aBackManager.SetIdle();
        }

        else if (GameVar.JAIL_CAUSE.Equals("wave_mon"))
        {
            // A wave death revives at the defence home. ResetWaveMon clears the wave state before
            // StartDepenceWave begins it again.
            ChangeMyPos(9634f);
            SetCameraPosAndGourndSetting("ground_depence");
            aBackManager.SetMyposInHome_depence();
            aBackManager.SetIdle();            
            GameVar.ResetWaveMon();
            aBackManager.StartDepenceWave();
        }

        else if (GameVar.JAIL_CAUSE.Equals("eye_misile01"))
        {
            ChangeMyPos(9327f);
            SetCameraPosAndGourndSetting("ground_depence");
            BGCamera_In_DepenceWorld_in_hole();
            aBackManager.SetMyposInDepenceWorldAfterDidBuyEyeMon();
            aBackManager.SetIdle();
        }

        else if (GameVar.JAIL_CAUSE.Equals("eye_misile02"))
        {
            ChangeMyPos(9327f);
            SetCameraPosAndGourndSetting("ground_depence");
            BGCamera_In_DepenceWorld_in_hole();
            aBackManager.SetMyposInDepenceWorldAfterDidBuyEyeMon01();
            aBackManager.SetIdle();
        }

        else if (GameVar.JAIL_CAUSE.Equals("fish"))
        {
            // SetCameraPosAndGourndSetting first picks its own water camera height; the following
            // call then pins the camera to x 0 and y 12702.98 for the fishing start.
            ChangeMyPos(12830.15f);
            SetCameraPosAndGourndSetting("ground_water");
            BGCamera_In_WaterWorld_Before_FishStart();
            aBackManager.SetMyposBeforeFishStart();
            aBackManager.SetIdle();
        }

        else if (GameVar.JAIL_CAUSE.Equals("cross"))
        {
            ChangeMyPos(14187f);
            SetCameraPosAndGourndSetting("ground_water");
            aBackManager.SetMyposBeforeCross();
            aBackManager.SetIdle();
        }

        // Saves after every revival, so the new position and area survive a restart.
        GameVar.Save();
    }

    
    /// <summary>
    /// Shows at most one gun: gun01 when only GUN01 is owned, or gun02 when both GUN01 and GUN02
    /// are. Without GUN01, both children keep their current visibility. The method also re-shows
    /// the jandi machine when its flag is set, and EarnMode_Out calls it to undo the guns that
    /// EarnMode hid.
    /// </summary>
    public void SetMe()
    {
        if (GameVar.GUN01 && !GameVar.GUN02)
        {
            t.FindChild("img").FindChild("gun01").gameObject.SetActive(true);
            t.FindChild("img").FindChild("gun02").gameObject.SetActive(false);
        }

        else if (GameVar.GUN01 && GameVar.GUN02)
        {
            t.FindChild("img").FindChild("gun01").gameObject.SetActive(false);
            t.FindChild("img").FindChild("gun02").gameObject.SetActive(true);
        }

        if (GameVar.ON_JANDI_MACHINE)
        {
            OnJandiMachine();
        }
    }
    
    /// <summary>
    /// OnSheep and OffSheep keep GameVar.ON_SHEEP and the sheep child in step. Several trigger
    /// branches read the flag, while VisibleSelfSheep changes only the child.
    /// </summary>
    public void OnSheep()
    {
        GameVar.ON_SHEEP = true;
        t.FindChild("sheep").gameObject.SetActive(true);
    }

    public void OffSheep()
    {
        GameVar.ON_SHEEP = false;
        t.FindChild("sheep").gameObject.SetActive(false);
    }

    /// <summary>
    /// The helmet has no GameVar flag of its own; only the child object shows whether it is on.
    /// </summary>
    public void OnHelmat()
    {
        t.FindChild("helmat").gameObject.SetActive(true);
    }

    public void OffHelmat()
    {
        t.FindChild("helmat").gameObject.SetActive(false);
    }

    /// <summary>
    /// The flag is stored in GameVar so that SetMe can show the machine again after a load.
    /// </summary>
    public void OnJandiMachine()
    {
        GameVar.ON_JANDI_MACHINE = true;
        t.FindChild("img").FindChild("jandi").gameObject.SetActive(true);
    }

    public void OffJandiMachine()
    {
        GameVar.ON_JANDI_MACHINE = false;
        t.FindChild("img").FindChild("jandi").gameObject.SetActive(false);
    }

    /// <summary>
    /// Changes only the sheep's visibility and leaves GameVar.ON_SHEEP alone.
    /// </summary>
    public void VisibleSelfSheep(bool b)
    {
        transform.FindChild("sheep").gameObject.SetActive(b);
    }

    private void StartHealthCheck()
    {
        // The IsInvoking check stops a second repeating invoke from stacking on the first when
        // this is called again.
        if (!IsInvoking("HealthCheck"))
        {
            InvokeRepeating("HealthCheck", 5.0f, 2.0f);
        }
    }

    /// <summary>
    /// Drives the three scripted vertical moves, shifting the camera and the character together by
    /// 70 units per second through Time.smoothDeltaTime. At 60 frames per second that is about 1.17
    /// units a frame, so the rocket ride from 104 to 2262 takes roughly 31 seconds. The Escape key
    /// is checked only when no move is active.
    /// </summary>
    void LateUpdate()
    {
        if (ROCKET_LUNCH)
        {
            bg_camera_pos.x = bg_camera_t.localPosition.x;
            bg_camera_pos.y = bg_camera_t.localPosition.y + 70f * Time.smoothDeltaTime;
            bg_camera_pos.z = bg_camera_t.localPosition.z;
            bg_camera_t.localPosition = bg_camera_pos;

            me_pos.x = t.localPosition.x;
            me_pos.y = t.localPosition.y + 70f * Time.smoothDeltaTime;
            me_pos.z = t.localPosition.z;
            t.localPosition = me_pos;

            // The ride ends once the character passes 2262 and snaps to exactly 2263, the same
            // height LoadMyPosition uses when ON_TOWER is saved.
            if (me_pos.y > 2262f)
            {
                ROCKET_LUNCH = false;
                GameVar.ON_TOWER = true;
                ChangeMyPos(2263f);
                aBackManager.SetIdle();
                aBackManager.Arrow_true();
                aBackManager.MoveTopOfTower();
            }
        }

        else if (JAMSU_LUNCH)
        {
            bg_camera_pos.x = bg_camera_t.localPosition.x;
            bg_camera_pos.y = bg_camera_t.localPosition.y - 70f * Time.smoothDeltaTime;
            bg_camera_pos.z = bg_camera_t.localPosition.z;
            bg_camera_t.localPosition = bg_camera_pos;

            me_pos.x = t.localPosition.x;
            me_pos.y = t.localPosition.y - 70f * Time.smoothDeltaTime;
            me_pos.z = t.localPosition.z;
            t.localPosition = me_pos;

            // The dive stops below 12830.15, the fishing-area height, and snaps back onto that
            // height so overshoot in the last frame is removed.
            if (me_pos.y < 12830.15f)
            {
                JAMSU_LUNCH = false;
                GameVar.ON_SWIM = false;
                ChangeMyPos(12830.15f);
                aBackManager.SetIdle();
                aBackManager.Arrow_true();
            }
        }

        else if(UP_LUNCH)
        {
            bg_camera_pos.x = bg_camera_t.localPosition.x;
            bg_camera_pos.y = bg_camera_t.localPosition.y + 70f * Time.smoothDeltaTime;
            bg_camera_pos.z = bg_camera_t.localPosition.z;
            bg_camera_t.localPosition = bg_camera_pos;

            me_pos.x = t.localPosition.x;
            me_pos.y = t.localPosition.y + 70f * Time.smoothDeltaTime;
            me_pos.z = t.localPosition.z;
            t.localPosition = me_pos;

            // Past 14131, control passes to OnSwim, which sets the height to exactly 14131 and
            // starts the swim clip.
            if (me_pos.y > 14131f)
            {
                UP_LUNCH = false;
                OffHelmat();

                aBackManager.Arrow_true();
                OnSwim();
            }
        }

        //exit button
        else if (Input.GetKey(KeyCode.Escape))
        {
            // GetKey stays true on each frame the key is held, so this block runs every frame for
            // as long as Escape is down. NO_ADS skips only the ad; the exit popup still opens.
            if (!GameVar.NO_ADS)
            {
                if (interstitial.IsLoaded())
                {
                    interstitial.Show();
                }
            }
            ExitPop.SetActive(true);
        }

    }

    /**
     cloud 무비보는 연출
     */
    private void ShowScene(int a)
    {
        // Hides the UI camera and moves the background camera to a fixed y: -2520 for case 0, or
        // -4589 for case 1. Any other value does nothing. The UI camera comes back when
        // SetCameraPosAndGourndSetting runs at the end of a transition.
        switch (a)
        {
            case 0:
                ui_camera.SetActive(false);
                bg_camera_pos.x = bg_camera_t.localPosition.x;
                bg_camera_pos.y = -2520f;
                bg_camera_pos.z = bg_camera_t.localPosition.z;
                bg_camera_t.localPosition = bg_camera_pos;
                break;

            case 1:
                ui_camera.SetActive(false);
                bg_camera_pos.x = bg_camera_t.localPosition.x;
                bg_camera_pos.y = -4589f;
                bg_camera_pos.z = bg_camera_t.localPosition.z;
                bg_camera_t.localPosition = bg_camera_pos;
                break;
        }
    }

    /// <summary>
    /// Moves to a named area. It sets the camera and ground, sets a fixed entry height for the
    /// character and idles it, and on the first visit to some areas starts a thinking story once,
    /// remembered through a PlayerPrefs flag. Unknown names do nothing, and unlike LoadMyPosition
    /// it does not use the back manager's saved placement.
    /// </summary>
    private void GoOtherSpot(string a)
    {
        switch (a)
        {
            case "ground_zombie":
                SetCameraPosAndGourndSetting("ground_zombie");
                ChangeMyPos(104f);

                if (PlayerPrefs.GetInt("first_zombie_ground", 0) == 0)
                {
                    // The first zombie-ground visit sets CLOTH_STATE to nude, which LunchJamsu and
                    // LunchUp later use to build clip names such as idle_nude.
                    GameVar.CLOTH_STATE = "nude";
                    PlayerPrefs.SetInt("first_zombie_ground", 1);
                    StartCoroutine(aThikingStory.ThinkingStart(1, 0.5f));
                }

                aBackManager.SetIdle();
                break;

            case "jail":
                // This case does not set GROUP_NAME itself. GoJail and DirectGoJail set it first,
                // and EarnMode_Out only reaches this case when it already holds jail.
                JailButton.SetActive(true);
                JailButton.transform.FindChild("price").gameObject.GetComponent<TextMesh>().text = Literal(Jail_Out_price());
                SetCameraPosAndGourndSetting("jail");
                ChangeMyPos(18798f);
                aBackManager.SetIdle();
                break;

            case "ground_portal":
                SetCameraPosAndGourndSetting("ground_portal");
                ChangeMyPos(5471f);
                aBackManager.SetIdle();
                break;

            case "ground_depence":
                // If the manhole is open but door_depence has not yet been opened, the character
                // enters straight into the hole with SetMyposDownManhole.
                if (GameVar.MANHOLE_OPNE && !GameVar.door_depence)
                {
                    ChangeMyPos(9327f);
                    SetCameraPosAndGourndSetting("ground_depence");
                    aBackManager.SetMyposDownManhole();
                    BGCamera_In_DepenceWorld_in_hole();
                }

                else
                {
                    // Here the camera is set first, and SetCameraPosAndGourndSetting itself
                    // chooses the hole camera when the manhole is open. The height then follows
                    // the same flag: 9634 when closed, 9327 when open.
                    SetCameraPosAndGourndSetting("ground_depence");
                    if (!GameVar.MANHOLE_OPNE)
                    {
                        ChangeMyPos(9634f);
                    }

                    else
                    {
                        ChangeMyPos(9327f);
                    }

                }

                aBackManager.SetIdle();

                if (PlayerPrefs.GetInt("first_depence_ground", 0) == 0)
                {
                    PlayerPrefs.SetInt("first_depence_ground", 1);
                    StartCoroutine(aThikingStory.ThinkingStart(2, 0.5f));
                }
                break;

            case "ground_water":
                //바닷가에 난입한 경우
                if (!GameVar.IN_WATER && GameVar.OUT_WATER)
                {
                    // Uses the same water decision table as LoadMyPosition, but without the
                    // back-manager placement calls.
                    ChangeMyPos(14187f);
                    SetCameraPosAndGourndSetting("ground_water");
                }

                //바닷 속에 있는 경우
                else if (GameVar.IN_WATER && GameVar.OUT_WATER)
                {
                    ChangeMyPos(14187f);
                    SetCameraPosAndGourndSetting("ground_water");
                }

                //바닷 낚시터에 있는 경우
                else if (GameVar.IN_WATER && !GameVar.OUT_WATER)
                {
                    //키가 없는 경우
                    if (!GameVar.KEY_WATER_DOOR)
                    {
                        ChangeMyPos(12830.15f);
                        OnHelmat();
                        SetCameraPosAndGourndSetting("ground_water");
                    }

                    //키를 얻은 경우
                    else
                    {
                        ChangeMyPos(14296f);
                        SetCameraPosAndGourndSetting("ground_water");
                        GameVar.ON_SWIM = false;
                    }
                }

                //수영장 초기
                else
                {
                    ChangeMyPos(14296f);
                    SetCameraPosAndGourndSetting("ground_water");
                    GameVar.ON_SWIM = false;
                }

                // The idle and first-visit story run after any of the four water cases.
                aBackManager.SetIdle();

                if (PlayerPrefs.GetInt("first_water_ground", 0) == 0)
                {
                    PlayerPrefs.SetInt("first_water_ground", 1);
                    StartCoroutine(aThikingStory.ThinkingStart(3, 0.5f));
                }
                break;

            case "ground_home":
                // The home area calls GroundSetting with room, while the area names are recorded
                // as ground_home.
                SetCameraPosAndGourndSetting("ground_home");
                ChangeMyPos(-1424f);
                aBackManager.SetIdle();

                if (PlayerPrefs.GetInt("first_home_ground", 0) == 0)
                {
                    PlayerPrefs.SetInt("first_home_ground", 1);
                    StartCoroutine(aThikingStory.ThinkingStart(4, 0.5f));
                }
                break;
        }
    }

    /// <summary>
    /// Turns on the main button and the UI camera. For a known area it then records the area in
    /// DDANG_NAME and GROUP_NAME, moves the background camera to that area's y while keeping x and
    /// z, and calls GroundSetting on the back manager. The jail case is different: it leaves both
    /// names alone and hides the map and the PM display, so DDANG_NAME still holds the last outside
    /// area for EarnMode_Out.
    /// </summary>
    private void SetCameraPosAndGourndSetting(string s)
    {
        MainButton.SetActive(true);

        ui_camera.SetActive(true);

        // These are separate ifs rather than else-ifs, but the names are distinct, so only one of
        // them can match a given call.
        if (s.Equals("ground_zombie"))
        {
            GameVar.DDANG_NAME = "ground_zombie";
            GameVar.GROUP_NAME = "ground_zombie";
            bg_camera_pos.x = bg_camera_t.localPosition.x;
            bg_camera_pos.y = 0f;
            bg_camera_pos.z = bg_camera_t.localPosition.z;
            bg_camera_t.localPosition = bg_camera_pos;
            aBackManager.GroundSetting("ground_zombie");

            Map.SetActive(true);
            Map.SendMessage("SetColorButton");
        }

        if (s.Equals("jail"))
        {
            bg_camera_pos.x = bg_camera_t.localPosition.x;
            bg_camera_pos.y = 18671f;
            bg_camera_pos.z = bg_camera_t.localPosition.z;
            bg_camera_t.localPosition = bg_camera_pos;
            aBackManager.GroundSetting("jail");
            aBackManager.ShowPM(false);

            Map.SetActive(false);
        }

        if (s.Equals("ground_portal"))
        {
            GameVar.DDANG_NAME = "ground_portal";
            GameVar.GROUP_NAME = "ground_portal";
            bg_camera_pos.x = bg_camera_t.localPosition.x;
            bg_camera_pos.y = 5367f;
            bg_camera_pos.z = bg_camera_t.localPosition.z;
            bg_camera_t.localPosition = bg_camera_pos;
            aBackManager.GroundSetting("ground_portal");

            Map.SetActive(true);
            Map.SendMessage("SetColorButton");
        }

        if (s.Equals("ground_depence"))
        {
            GameVar.DDANG_NAME = "ground_depence";
            GameVar.GROUP_NAME = "ground_depence";

            // With the manhole closed the camera sits at 9560; with it open,
            // BGCamera_In_DepenceWorld_in_hole puts it at 9198 and also sets x to 0.
            if (!GameVar.MANHOLE_OPNE)
            {
                bg_camera_pos.x = bg_camera_t.localPosition.x;
                bg_camera_pos.y = 9560f;
                bg_camera_pos.z = bg_camera_t.localPosition.z;
                bg_camera_t.localPosition = bg_camera_pos;
            }

            else
            {
                BGCamera_In_DepenceWorld_in_hole();
            }
            

            aBackManager.GroundSetting("ground_depence");

            Map.SetActive(true);
            Map.SendMessage("SetColorButton");
        }

        if (s.Equals("ground_water"))
        {
            GameVar.DDANG_NAME = "ground_water";
            GameVar.GROUP_NAME = "ground_water";
            // The camera heights follow the character placements: 14079 on the shore for the first
            // two cases, 12702.97 at the fishing spot without the key, and 14004 otherwise.
            bg_camera_pos.x = bg_camera_t.localPosition.x;
            
            //바닷가에 난입한 경우
            if (!GameVar.IN_WATER && GameVar.OUT_WATER)
            {
                bg_camera_pos.y = 14079f;
            }

            //바닷 속에 있는 경우
            else if (GameVar.IN_WATER && GameVar.OUT_WATER)
            {
                bg_camera_pos.y = 14079f;
            }
            
            //바닷 낚시터에 있는 경우
            else if (GameVar.IN_WATER && !GameVar.OUT_WATER)
            {
                //키가 없는 경우
                if (!GameVar.KEY_WATER_DOOR)
                {
                    bg_camera_pos.y = 12702.97f;
                }

                //키를 얻은 경우
                else
                {
                    bg_camera_pos.y = 14004f;
                }
            }
            
            //수영장 초기
            else
            {
                    bg_camera_pos.y = 14004f;
            }

            bg_camera_pos.z = bg_camera_t.localPosition.z;
            bg_camera_t.localPosition = bg_camera_pos;
            aBackManager.GroundSetting("ground_water");

            Map.SetActive(true);
            Map.SendMessage("SetColorButton");
        }

        if (s.Equals("ground_home"))
        {
            GameVar.DDANG_NAME = "ground_home";
            GameVar.GROUP_NAME = "ground_home";
            bg_camera_pos.x = bg_camera_t.localPosition.x;
            bg_camera_pos.y = -1485f;
            bg_camera_pos.z = bg_camera_t.localPosition.z;
            bg_camera_t.localPosition = bg_camera_pos;
            aBackManager.GroundSetting("room");

            Map.SetActive(true);
            Map.SendMessage("SetColorButton");
        }
    }

    /// <summary>
    /// Returns the revive price by player level in bands: 0–9 costs 10000, 10–49 costs 20000, and
    /// so on up to 100000000 from level 700. A level of 1000 or more, or a negative level, falls to
    /// the final else and also costs 100000000. For example, level 150 falls in the 100–199 band
    /// and pays 500000.
    /// </summary>
    private long Jail_Out_price()
    {
        long n = 0;
        if (GameVar.ME_LEVEL >= 0 && GameVar.ME_LEVEL < 10)
        {
            n = 10000;
        }

        else if (GameVar.ME_LEVEL >= 10 && GameVar.ME_LEVEL < 50)
        {
            n = 20000;
        }

        else if (GameVar.ME_LEVEL >= 50 && GameVar.ME_LEVEL < 100)
        {
            n = 200000;
        }

        else if (GameVar.ME_LEVEL >= 100 && GameVar.ME_LEVEL < 200)
        {
            n = 500000;
        }

        else if (GameVar.ME_LEVEL >= 200 && GameVar.ME_LEVEL < 300)
        {
            n = 1500000;
        }

        else if (GameVar.ME_LEVEL >= 300 && GameVar.ME_LEVEL < 400)
        {
            n = 5000000;
        }

        else if (GameVar.ME_LEVEL >= 400 && GameVar.ME_LEVEL < 500)
        {
            n = 20000000;
        }

        else if (GameVar.ME_LEVEL >= 500 && GameVar.ME_LEVEL < 600)
        {
            n = 70000000;
        }

        else if (GameVar.ME_LEVEL >= 600 && GameVar.ME_LEVEL < 700)
        {
            n = 90000000;
        }

        else if (GameVar.ME_LEVEL >= 700 && GameVar.ME_LEVEL < 1000)
        {
            n = 100000000;
        }

        else
        {
            n = 100000000;
        }

        return n;
    }

    /// <summary>
    /// Each ground transition follows the same 4.5-second script. It marks PORTAL_MOVING, sets the
    /// caption, shows the cloud scene through ShowScene(0), plays the portal sound after 1.5
    /// seconds, switches area 3 seconds later, and then clears PORTAL_MOVING.
    /// </summary>
    private IEnumerator GoZombieGround()
    {
        GameVar.PORTAL_MOVING = true;
        MoveSceneTxt.text = "으악~ 내몸이 빨려들어간다!!!!\n이거 뭐야 포탈이야?\n이상황 실제임?\n으아아아악~~~";
        ShowScene(0);
        yield return new WaitForSeconds(1.5f);
        SoundManager.GetInstance.PlaySound("portal", false);
        yield return new WaitForSeconds(3f);
        GoOtherSpot("ground_zombie");
        GameVar.PORTAL_MOVING = false;
    }

    private IEnumerator GoPortalGround()
    {
        GameVar.PORTAL_MOVING = true;
        MoveSceneTxt.text = "이번엔 어디로 가는거지??\n제발 집으로 보내줘!!!\n그게 아니라면~\n좀 좋은곳으로 보내줘!!";
        ShowScene(0);
        yield return new WaitForSeconds(1.5f);
        SoundManager.GetInstance.PlaySound("portal", false);
        yield return new WaitForSeconds(3f);
        GoOtherSpot("ground_portal");
        GameVar.PORTAL_MOVING = false;
        
        // This transition saves once the new area is set. GoZombieGround, GoDepenceGround and
        // GoWaterGround do not, so for them only the save at the end of OnTriggerEnter2D applies,
        // and that save runs when the coroutine starts, before the area changes.
        GameVar.Save();
    }

    private IEnumerator GoDepenceGround()
    {
        GameVar.PORTAL_MOVING = true;
        MoveSceneTxt.text = "휴.. 겨우 제대로된 포탈을 탔다!\n이제 겁나지 않아!\n가즈아!!!~~~";
        ShowScene(0);
        yield return new WaitForSeconds(1.5f);
        SoundManager.GetInstance.PlaySound("portal", false);
        yield return new WaitForSeconds(3f);
        GoOtherSpot("ground_depence");
        GameVar.PORTAL_MOVING = false;
    }

    private IEnumerator GoWaterGround()
    {
        GameVar.PORTAL_MOVING = true;
        MoveSceneTxt.text = "다음은 어느 세계지?\n이제 정말 지친다!!\n이제 제발 집으로 좀 보내줘!!";
        ShowScene(0);
        yield return new WaitForSeconds(1.5f);
        SoundManager.GetInstance.PlaySound("portal", false);
        yield return new WaitForSeconds(3f);
        GoOtherSpot("ground_water");
        GameVar.PORTAL_MOVING = false;
    }

    private IEnumerator GoHome()
    {
        GameVar.PORTAL_MOVING = true;
        MoveSceneTxt.text = "드디어 집으로 간다 야호!!!\nㅜㅜ너무 힘들었다..\n잘가라! 떡랑고!";
        ShowScene(0);
        yield return new WaitForSeconds(1.5f);
        SoundManager.GetInstance.PlaySound("portal", false);
        yield return new WaitForSeconds(3f);
        GoOtherSpot("ground_home");
        GameVar.PORTAL_MOVING = false;
        
        GameVar.Save();
    }

    private IEnumerator GoJail()
    {
        // Waits half a second before the jail move. GROUP_NAME is set here because the jail branch
        // of SetCameraPosAndGourndSetting does not set it, and LoadMyPosition and EarnMode_Out
        // both read it.
        yield return new WaitForSeconds(.5f);
        GameVar.GROUP_NAME = "jail";
        GoOtherSpot("jail");
    }

    private void DirectGoJail()
    {
        // Same as GoJail but with no delay. It is used for deaths during the wave, eye-missile,
        // fish and cross hazards.
        GameVar.GROUP_NAME = "jail";
        GoOtherSpot("jail");
    }

    public void EarnMode()
    {
        // Refuses to open the money farm during any move or vehicle state, checked in this order,
        // and shows the alert for the first one that applies. GROUP_NAME and DDANG_NAME are not
        // changed here, so EarnMode_Out can take the character back.
        if (ROCKET_LUNCH)
        {
            Alert("로켓이동중에는 돈농장을 갈수 없습니다!");
            return;
        }

        if (GameVar.ON_SHEEP)
        {
            Alert("배 승선중에는 돈농장을 갈수 없습니다!");
            return;
        }

        if (GameVar.IN_GUN_HOUSE)
        {
            Alert("총에서 하차해야 돈농장에 갈수 있습니다!");
            return;
        }

        if (JAMSU_LUNCH)
        {
            Alert("잠수중에는 돈농장을 갈수 없습니다!");
            return;
        }

        if (UP_LUNCH)
        {
            Alert("올라가는중에는 돈농장을 갈수 없습니다!");
            return;
        }

        if (GameVar.ON_SWIM)
        {
            Alert("수영중에는 돈농장을 갈수 없습니다!");
            return;
        }

        // On entry, the music is swapped, navigation is hidden, the character moves to -3438 and
        // the camera to -3566, both guns are hidden, and the dance clip plays.
        Map.SetActive(false);
        aBackManager.ShowPM(false);
        Bg.enabled = false;
        EarnBg.enabled = true;
        GameVar.EARN = true;
        aBackManager.SetIdle();
        ArrowButton.SetActive(false);
        MainButton.SetActive(false);
        BoosterButton.SetActive(true);
        ChangeMyPos(-3438f);
        bg_camera_pos.x = bg_camera_t.localPosition.x;
        bg_camera_pos.y = -3566f;
        bg_camera_pos.z = bg_camera_t.localPosition.z;
        bg_camera_t.localPosition = bg_camera_pos;
        t.FindChild("img").FindChild("gun01").gameObject.SetActive(false);
        t.FindChild("img").FindChild("gun02").gameObject.SetActive(false);
        animator.Play("dance");
        if (GameVar.GROUP_NAME.Equals("jail"))
        {
            // The revive button is hidden while in the farm. Leaving from jail goes through
            // GoOtherSpot with jail, which shows the button and price again.
            JailButton.SetActive(false);
        }
    }

    public void EarnMode_Out()
    {
        // Leaving is blocked while any of the three booster flags is set, because their countdowns
        // finish only with CountDown, CountDownG or CountDownA.
        if (GameVar.BOOSTER_TIME || GameVar.GOLD_BOOSTER_TIME || GameVar.AUTO_BOOSTER_TIME)
        {
            Alert("부스터 사용중에는 나갈수 없습니다!");
            return;
        }

        Map.SetActive(true);
        aBackManager.ShowPM(true);
        Bg.enabled = true;
        EarnBg.enabled = false;
        GameVar.EARN = false;
        ArrowButton.SetActive(true);
        MainButton.SetActive(true);
        BoosterButton.SetActive(false);
        // SetMe shows the gun again according to the owned guns, undoing the hiding done in
        // EarnMode.
        SetMe();

        // The player returns to the jail if still jailed; otherwise they go to the last outside
        // area recorded in DDANG_NAME.
        if (GameVar.GROUP_NAME.Equals("jail"))
        {
            GoOtherSpot(GameVar.GROUP_NAME);
        }

        else
        {
            GoOtherSpot(GameVar.DDANG_NAME);
        }
    }

    /// <summary>
    /// Sets only the local y of the character and keeps x and z; almost all area placement goes
    /// through this method. For example, ChangeMyPos(104f) at local (30, 500, -955) gives (30, 104,
    /// -955).
    /// </summary>
    private void ChangeMyPos(float p)
    {
        me_pos.x = t.localPosition.x;
        me_pos.y = p;
        me_pos.z = t.localPosition.z;
        t.localPosition = me_pos;
    }

    public void Jail_Out()
    {
        // The price is computed for the check and again for the subtraction; ME_LEVEL does not
        // change in between, so both calls return the same amount. Money equal to the price is
        // enough and leaves 0.
        if (GameVar.Money >= Jail_Out_price())
        {
            GameVar.Money -= Jail_Out_price();
            AlertSuccess("부활하였습니다!");
            aBackManager.ShowPM(true);
            JailButton.SetActive(false);
            // After payment, the revive spot comes from the JAIL_CAUSE stored at the moment of
            // death.
            LoadMyPositionForJailOut();
        }

        else
        {
            Alert("돈이 없는데요??");
        }
    }

    /// <summary>
    /// A single else-if chain, keyed on the other object's name except for the first test, which
    /// uses its tag; at most one branch runs per contact. Spawned objects are matched together with
    /// their (Clone) suffix. GameVar.Save runs at the end unless a branch returns early, as the
    /// sea_z, girl, zone, zone_red and rock branches can.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("portal_room"))
        {
            StartCoroutine("GoZombieGround");
        }

        ////////////////////////좀비월드//////////////////////////////////////////
        /// //////집 안//////
        else if (other.gameObject.name.Equals("box01"))
        {
            // The box opens only with the matching key; otherwise the player is alerted, and
            // nothing else changes.
            if (!GameVar.KEY01)
            {
                Alert("첫번째 열쇠가 없습니다! 열쇠를 제작하세요");
            }

            else
            {
                aZombieGround.OpenBox01();
            }
        }

        else if (other.gameObject.name.Equals("wall_right"))
        {
            // The plain wall colliders do nothing but call Right_False or Left_False on the back
            // manager for their side.
            aBackManager.Right_False();
        }

        else if (other.gameObject.name.Equals("wall01_right"))
        {
            aBackManager.Right_False();
        }

        else if (other.gameObject.name.Equals("wall_boss_right"))
        {
            // With the flood wall broken and the player riding the sheep, reaching this wall
            // completes the flood escape. The character drops to 104, the sheep is removed and
            // HONGSU_ESCAPE is saved at once. Without both conditions, it acts as an ordinary
            // right wall.
            if (GameVar.WALL_WATER_BREAK && GameVar.ON_SHEEP)
            {
                ChangeMyPos(104f);
                OffSheep();
                AlertSuccess("홍수로부터 탈출 성공!!");
                GameVar.HONGSU_ESCAPE = true;
                aBackManager.SetPosAfterHongsuMission();
                GameVar.Save();
            }
            else
            {
                aBackManager.Right_False();
            }

        }

        else if (other.gameObject.name.Equals("wall02_right"))
        {
            aBackManager.Right_False();
        }

        else if (other.gameObject.name.Equals("wall03_right"))
        {
            aBackManager.Right_False();
        }

        else if (other.gameObject.name.Equals("wall04_right"))
        {
            aBackManager.Right_False();
        }

        else if (other.gameObject.name.Equals("wall02_left"))
        {
            aBackManager.Left_False();
        }

        else if (other.gameObject.name.Equals("wall_left"))
        {
            aBackManager.Left_False();
        }

        else if (other.gameObject.name.Equals("wall_hongsu_left"))
        {
            aBackManager.Left_False();
        }

        else if (other.gameObject.name.Equals("wall_portal_left"))
        {
            aBackManager.Left_False();
        }

        else if (other.gameObject.name.Equals("wall01_left"))
        {
            aBackManager.Left_False();
        }

        //좀비에게 걸림
        else if (other.gameObject.name.Equals("zombie(Clone)"))
        {
            // A zombie contact records the cause used by LoadMyPositionForJailOut and then goes to
            // jail after GoJail's half-second delay.
            GameVar.JAIL_CAUSE = "zombie";
            Alert("사망하였습니다!");
            StartCoroutine("GoJail");
        }

        else if (other.gameObject.name.Equals("sea_z"))
        {
            // While riding the sheep, the sea is harmless, and the early return also skips the
            // final save.
            if (GameVar.ON_SHEEP)
            {
                return;
            }

            // A sea death reaches the jail after about 0.9 seconds: 0.4 seconds in DelayJail plus
            // 0.5 seconds in GoJail.
            GameVar.JAIL_FOR_SEA = true;
            GameVar.JAIL_CAUSE = "sea_z";
            Alert("사망하였습니다!");
            StartCoroutine("DelayJail");
            GameVar.Save();
        }

        else if (other.gameObject.name.Equals("house"))
        {
            // The house trigger raises the character to the house height of 310. The side triggers
            // set 210 while a flood escape is underway on the sheep, and 104 otherwise.
            ChangeMyPos(310f);
        }

        else if (other.gameObject.name.Equals("house_left"))
        {
            if (GameVar.WALL_WATER_BREAK && GameVar.ON_SHEEP)
            {
                ChangeMyPos(210f);
            }

            else
            {
                ChangeMyPos(104f);
            }
            
        }

        else if (other.gameObject.name.Equals("tower_left"))
        {
            aBackManager.Left_False();
        }

        else if (other.gameObject.name.Equals("house_right"))
        {
            if (GameVar.WALL_WATER_BREAK && GameVar.ON_SHEEP)
            {
                ChangeMyPos(210f);
            }

            else
            {
                ChangeMyPos(104f);
            }
            
        }

        /// //////붉은 보스//////
        else if (other.gameObject.name.Equals("boss01_z"))
        {
                GameVar.JAIL_CAUSE = "boss01_z";
            Alert("사망하였습니다!");
            StartCoroutine("GoJail");
        }

        /// //////두번째 박스//////
        else if (other.gameObject.name.Equals("box02"))
        {
            if (!GameVar.KEY02)
            {
                Alert("두번째 열쇠가 없습니다! 열쇠를 제작하세요");
            }

            else
            {
                aZombieGround.OpenBox02();
            }
        }

        //////동굴//////
        else if (other.gameObject.name.Equals("cave01"))
        {
            aBackManager.Right_False();
        }

        else if (other.gameObject.name.Equals("cave02"))
        {
            // The cave walls always block to the right. With KOK owned, the character also plays
            // the kok clip and tells the cave object to StartDig; IngKok reports true while that
            // clip plays.
            aBackManager.Right_False();

            if (GameVar.KOK)
            {
                animator.Play("kok");
                other.gameObject.SendMessage("StartDig");
            }
        }

        else if (other.gameObject.name.Equals("cave03"))
        {
            aBackManager.Right_False();

            if (GameVar.KOK)
            {
                animator.Play("kok");
                other.gameObject.SendMessage("StartDig");
            }
        }

        else if (other.gameObject.name.Equals("cave04"))
        {
            aBackManager.Right_False();
            if (GameVar.KOK)
            {
                animator.Play("kok");
                other.gameObject.SendMessage("StartDig");
            }
        }

        else if (other.gameObject.name.Equals("cave05"))
        {
            aBackManager.Right_False();
            if (GameVar.KOK)
            {
                animator.Play("kok");
                other.gameObject.SendMessage("StartDig");
            }
        }

        //////동굴의 여자//////
        else if (other.gameObject.name.Equals("girl"))
        {
            // The girl's dialogue opens only until MEET_CAVE_IN_GIRL is set, and the early return
            // skips the final save.
            if (GameVar.MEET_CAVE_IN_GIRL)
            {
                return;
            }

            GrimPop.SetActive(true);
            GrimPop.SendMessage("SetSort", "meet_girl_01");
            aBackManager.SetIdle();
        }

        //////동굴의 마스터//////
        else if (other.gameObject.name.Equals("master01"))
        {
            GrimPop.SetActive(true);
            GrimPop.SendMessage("SetSort", "meet_master01_01");
            aBackManager.SetIdle();
        }

        //////불별//////
        else if (other.gameObject.name.Equals("jallanix01_z") ||
                other.gameObject.name.Equals("jallanix02_z") ||
                other.gameObject.name.Equals("jallanix03_z") ||
                other.gameObject.name.Equals("jallanix04_z") ||
                other.gameObject.name.Equals("jallanix05_z") ||
                other.gameObject.name.Equals("jallanix06_z"))
        {
                GameVar.JAIL_CAUSE = "jallanix_z";
            Alert("사망하였습니다!");
            StartCoroutine("GoJail");
        }

        else if (other.gameObject.name.Equals("jallanix01_p") ||
                other.gameObject.name.Equals("jallanix02_p") ||
                other.gameObject.name.Equals("jallanix03_p") ||
                other.gameObject.name.Equals("jallanix04_p") ||
                other.gameObject.name.Equals("jallanix05_p") ||
                other.gameObject.name.Equals("jallanix06_p"))
        {
                GameVar.JAIL_CAUSE = "jallanix_p";
            Alert("사망하였습니다!");
            StartCoroutine("GoJail");
        }

        /// //////탑 오른쪽//////
        else if (other.gameObject.name.Equals("tower"))
        {
            aBackManager.Right_False();
        }

        else if (other.gameObject.name.Equals("rocket_luncher"))
        {
            // With ROCKET owned, this starts the upward ride that LateUpdate carries out and
            // disables the arrows until it ends at the tower top.
            if (GameVar.ROCKET)
            {
                animator.Play("rocket");
                ROCKET_LUNCH = true;
                aBackManager.Arrow_false();
            }
        }

        else if (other.gameObject.name.Equals("wall_right_end_zombie"))
        {
            aBackManager.Right_False();
        }

        ////////////////////////포탈 월드//////////////////////////////////////////

        else if (other.gameObject.name.Equals("portal_master"))
        {
            StartCoroutine("GoPortalGround");
        }

        /// //////세번째 박스//////
        else if (other.gameObject.name.Equals("box03"))
        {
            if (!GameVar.KEY03)
            {
                Alert("세번째 열쇠가 없습니다! 열쇠를 제작하세요");
            }
            else
            {
                aPortalGround.OpenBox03();
            }
        }

        else if (other.gameObject.name.Equals("wall01_p_right"))
        {
            aBackManager.Right_False();
        }


        else if (other.gameObject.name.Equals("wall02_p_right"))
        {
            aBackManager.Right_False();
        }

        /// /////////////성벽지대 ////////////////////
        else if (other.gameObject.name.Equals("d_01(Clone)"))
        {
            // A wave monster contact stops the wave, takes the character out of the gun house if
            // it is inside, destroys the current wave monster, hides the wave object and jails at
            // once. The wave_mon cause later makes the revival restart the wave.
            GameVar.JAIL_CAUSE = "wave_mon";
            GameVar.DEPENCE_WAVE_ING = false;

            // DoorBigGun toggles, so when IN_GUN_HOUSE is true this call takes the character out
            // of the gun house.
            if (GameVar.IN_GUN_HOUSE)
            {
                DoorBigGun();
            }

            aBackManager.DestroyCurrentWaveMon();
            Alert("사망하였습니다!");
            wave_obj.SetActive(false);
            DirectGoJail();
        }

        else if (other.gameObject.name.Equals("d_02(Clone)"))
        {
            GameVar.JAIL_CAUSE = "wave_mon";
            GameVar.DEPENCE_WAVE_ING = false;

            if (GameVar.IN_GUN_HOUSE)
            {
                DoorBigGun();
            }

            aBackManager.DestroyCurrentWaveMon();
            Alert("사망하였습니다!");
            wave_obj.SetActive(false);
            DirectGoJail();
        }

        else if (other.gameObject.name.Equals("d_03(Clone)"))
        {
            GameVar.JAIL_CAUSE = "wave_mon";
            GameVar.DEPENCE_WAVE_ING = false;

            if (GameVar.IN_GUN_HOUSE)
            {
                DoorBigGun();
            }

            aBackManager.DestroyCurrentWaveMon();
            Alert("사망하였습니다!");
            wave_obj.SetActive(false);
            DirectGoJail();
        }

        else if (other.gameObject.name.Equals("wall_depence_zombie_left"))
        {
            aBackManager.Left_False();
        }

        else if (other.gameObject.name.Equals("wall_depence_zombie_right"))
        {
            aBackManager.Right_False();
        }

        else if (other.gameObject.name.Equals("wall_depence_left"))
        {
            aBackManager.Left_False();
        }

        else if (other.gameObject.name.Equals("pul"))
        {
            // The pul object is removed only when JANDI_MACHINE is owned; otherwise the contact
            // does nothing.
            if (GameVar.JANDI_MACHINE)
            {
                Destroy(other.gameObject);
            }
        }


        ///depence ground dig
        else if (other.gameObject.name.Equals("ground_dig01"))
        {
            // The dig walls always block to the right. With DRILL, the drill is shown, the arrows
            // are disabled and the wall is told to StartDig; IngDrill reports true while the drill
            // child is visible.
            aBackManager.Right_False();
            if (GameVar.DRILL)
            {
                ShowDrill();
                aBackManager.Arrow_false();
                other.gameObject.SendMessage("StartDig");
            }

            else
            {
                Alert("벽을 뚫을 장비가 필요합니다!");
            }
        }

        else if (other.gameObject.name.Equals("ground_dig02"))
        {
            aBackManager.Right_False();
            if (GameVar.DRILL)
            {
                ShowDrill();
                aBackManager.Arrow_false();
                other.gameObject.SendMessage("StartDig");
            }

            else
            {
                Alert("벽을 뚫을 장비가 필요합니다!");
            }
        }

        else if (other.gameObject.name.Equals("ground_dig03"))
        {
            aBackManager.Right_False();
            if (GameVar.DRILL)
            {
                ShowDrill();
                aBackManager.Arrow_false();
                other.gameObject.SendMessage("StartDig");
            }

            else
            {
                Alert("벽을 뚫을 장비가 필요합니다!");
            }
        }

        else if (other.gameObject.name.Equals("ground_dig04"))
        {
            aBackManager.Right_False();
            if (GameVar.DRILL)
            {
                ShowDrill();
                aBackManager.Arrow_false();
                other.gameObject.SendMessage("StartDig");
            }

            else
            {
                Alert("벽을 뚫을 장비가 필요합니다!");
            }
        }

        else if (other.gameObject.name.Equals("ground_dig05"))
        {
            aBackManager.Right_False();
            if (GameVar.DRILL)
            {
                ShowDrill();
                aBackManager.Arrow_false();
                other.gameObject.SendMessage("StartDig");
            }

            else
            {
                Alert("벽을 뚫을 장비가 필요합니다!");
            }
        }

        else if (other.gameObject.name.Equals("ground_dig06"))
        {
            aBackManager.Right_False();
            if (GameVar.DRILL)
            {
                ShowDrill();
                aBackManager.Arrow_false();
                other.gameObject.SendMessage("StartDig");
            }

            else
            {
                Alert("벽을 뚫을 장비가 필요합니다!");
            }
        }
        else if (other.gameObject.name.Equals("ground_dig_left"))
        {
            // The left dig wall behaves the same way but shows no alert when the drill is missing.
            aBackManager.Left_False();
            if (GameVar.DRILL)
            {
                ShowDrill();
                aBackManager.Arrow_false();
                other.gameObject.SendMessage("StartDig");
            }
        }

        //depence ground doors
        else if (other.gameObject.name.Equals("door_depence"))
        {
            // Opening this door sets door_depence, and from then on GoOtherSpot no longer sends
            // the player down the manhole on entry.
            aBackManager.Right_False();
            if (GameVar.KEY_DEPENCE_DOOR)
            {
                other.gameObject.SetActive(false);
                AlertSuccess("문을 열었습니다!");
                GameVar.door_depence = true;
            }

            else
            {
                Alert("키가 없습니다! 키를 잘 찾아보세요!");
            }
        }

        else if (other.gameObject.name.Equals("ground_box"))
        {
            aBackManager.Left_False();
        }

        else if (other.gameObject.name.Equals("key_depence"))
        {
            // Picking up the key hides the key object and sets the flag that door_depence checks.
            other.gameObject.SetActive(false);
            GameVar.KEY_DEPENCE_DOOR = true;
            AlertSuccess("열쇠 획득!");
        }

        else if (other.gameObject.name.Equals("eye_misile01(Clone)"))
        {
            // An eye-missile hit destroys every missile carrying that tag, tells the eye monster
            // found by name to stop, and jails at once. The matching eye-missile cause later
            // revives the player in the hole.
            GameVar.JAIL_CAUSE = "eye_misile01";
            GameObject[] mons = GameObject.FindGameObjectsWithTag("eye_misile01");

            foreach (GameObject mon in mons)
            {
                Destroy(mon);
            }

            GameObject.Find("eye_mon01").SendMessage("stop");
            Alert("사망하였습니다!");
            DirectGoJail();
        }

        else if (other.gameObject.name.Equals("eye_misile02(Clone)"))
        {
            GameVar.JAIL_CAUSE = "eye_misile02";
            GameObject[] mons = GameObject.FindGameObjectsWithTag("eye_misile02");

            foreach (GameObject mon in mons)
            {
                Destroy(mon);
            }

            GameObject.Find("eye_mon02").SendMessage("stop");
            Alert("사망하였습니다!");
            DirectGoJail();
        }

        else if (other.gameObject.name.Equals("door_depence01"))
        {
            aBackManager.Right_False();
            // The quiz popup opens only while QUIZ_OPEN is false; the door blocks to the right
            // either way.
            if (!GameVar.QUIZ_OPEN)
            {
                QuizPop.SetActive(true);
            }
        }

        else if (other.gameObject.name.Equals("zone"))
        {
            // The zone can be used once per activation. It costs one ITEM and starts a ten-tick
            // boost, and ZONE_USE stops further entries from charging again until zone_use clears
            // it.
            if (GameVar.ZONE_USE)
            {
                return;
            }

            if (GameVar.ITEM >= 1)
            {
                GameVar.ITEM--;
                AlertSuccess("부스터 1개 사용완료.\n10초동안 총을 강화합니다!");
                GameVar.ZONE_USE = true;
                aTouchManager.SetBooster();
                // zone_use first runs 0.5 seconds after entry and then every second. With z_time
                // at 10, the boost ends on the tenth call, about 9.5 seconds after entry.
                InvokeRepeating("zone_use", .5f, 1f);
            }

            else
            {
                Alert("부스터가 모자랍니다!");
            }
        }


        else if (other.gameObject.name.Equals("eyemon01_stop"))
        {
            // These stop triggers set the END flags that LoadMyPosition checks, so a reload after
            // this point no longer restarts the eye fight.
            GameObject.Find("eye_mon01").SendMessage("stop");
            GameVar.DEPENCE_GROUND_EYE_END01 = true;
        }

        else if (other.gameObject.name.Equals("eyemon02_stop"))
        {
            GameObject.Find("eye_mon02").SendMessage("stop");
            GameVar.DEPENCE_GROUND_EYE_END02 = true;
        }

        else if (other.gameObject.name.Equals("wall_right_boosterzon"))
        {
            // This wall always blocks to the right; the alert appears only when ZONE is not owned.
            if (!GameVar.ZONE)
            {
                Alert("그총으로는 부술수 없습니다. 총을 강화하세요!");
            }

            aBackManager.Right_False();
        }

        else if (other.gameObject.name.Equals("portal_depence"))
        {
            StartCoroutine("GoWaterGround");
        }

        else if (other.gameObject.name.Equals("fire_stop"))
        {
            // Sets the flag that ends the portal-ground fire case in LoadMyPosition; fire_stop_z
            // does the same for the zombie ground.
            GameVar.PORTAL_GROUND_FIRE_END = true;
        }

        else if (other.gameObject.name.Equals("fire_stop_z"))
        {
            GameVar.ZOMBIE_GROUND_FIRE_END = true;
        }

        else if (other.gameObject.name.Equals("wall_depence_right_end"))
        {
            aBackManager.Right_False();
        }

        ////////////////////////////////워터월드/////////////////////////////////////
        //바닷가
        else if (other.gameObject.name.Equals("wall_water_left"))
        {
            aBackManager.Left_False();
        }

        //바다 진입부
        else if (other.gameObject.name.Equals("right_rock_w"))
        {
            // Without SWIM_AVILATY, the rock blocks movement and returns before the final save;
            // with it, the character starts swimming at 14131.
            if (!GameVar.SWIM_AVILATY)
            {
                Alert("기존에 샀던 뗏목이 망가졌습니다. 수영으로 가야합니다.");
                aBackManager.Right_False();
                return;
            }
            OnSwim();
        }

        else if (other.gameObject.name.Equals("left_rock_w"))
        {
            if (!GameVar.SWIM_AVILATY)
            {
                Alert("기존에 샀던 뗏목이 망가졌습니다. 수영으로 가야합니다.");
                aBackManager.Left_False();
                return;
            }
            OnSwim();
        }

        else if (other.gameObject.name.Equals("sea_right_w"))
        {
            // This trigger toggles between swimming and the shore. Leaving the swim sets OUT_WATER
            // true, entering sets it false, and the water branches of LoadMyPosition and
            // GoOtherSpot read that flag.
            if (GameVar.ON_SWIM)
            {
                OffSwim();
                aBackManager.SetPosOutSwim();
                GameVar.OUT_WATER = true;
            }

            else
            {
                OnSwim();
                aBackManager.SetPosInSwim();
                GameVar.OUT_WATER = false;
            }

            GameVar.Save();
        }

        //낚시터
        else if (other.gameObject.name.Equals("door_water01"))
        {
            aBackManager.Right_False();
            // Opening this door needs KEY_WATER_DOOR, which the key_water pickup sets; the
            // door_water flag records that it is open.
            if (GameVar.KEY_WATER_DOOR)
            {
                other.gameObject.SetActive(false);
                AlertSuccess("문을 열었습니다!");
                GameVar.door_water = true;
            }

            else
            {
                Alert("키가 없습니다! 바다를 잘 수색해 보세요!");
            }
        }

        else if (other.gameObject.name.Equals("key_water"))
        {
            other.gameObject.SetActive(false);
            GameVar.KEY_WATER_DOOR = true;
            AlertSuccess("열쇠 획득!");
        }

        else if (other.gameObject.name.Equals("rock_under_water"))
        {
            aBackManager.Left_False();
        }

        else if (other.gameObject.name.Equals("fish_stop"))
        {
            GameObject.Find("fish_luncher").SendMessage("stop");
        }

        else if (other.gameObject.name.Equals("fish(Clone)"))
        {
            GameVar.JAIL_CAUSE = "fish";
            // A fish hit stops the launcher, destroys every fish-tagged object and jails at once.
            // The revival then puts the player back at the fishing start.
            GameObject.Find("fish_luncher").SendMessage("stop");
            Alert("사망하였습니다!");

            GameObject[] fishes = GameObject.FindGameObjectsWithTag("fish");

            foreach (GameObject fish in fishes)
            {
                Destroy(fish);
            }

            DirectGoJail();
        }

        else if (other.gameObject.name.Equals("cross"))
        {
            GameVar.JAIL_CAUSE = "cross";         
            Alert("사망하였습니다!");
            DirectGoJail();
        }

        else if (other.gameObject.name.Equals("see_right_stop"))
        {
            aBackManager.Right_False();
        }

        else if (other.gameObject.name.Equals("wall_water_last_right"))
        {
            Alert("최강부스터 존을 설치하세요!");
            aBackManager.Right_False();
        }

        else if (other.gameObject.name.Equals("zone_red"))
        {
            if (GameVar.ZONE_RED_USE)
            {
                return;
            }

            // The red zone works like the blue zone but costs two ITEMs. With only one ITEM left,
            // the player is alerted and nothing is spent.
            if (GameVar.ITEM >= 2)
            {
                GameVar.ITEM -= 2;
                AlertSuccess("부스터 2개 사용완료.\n10초동안 총을 강화합니다!");
                GameVar.ZONE_RED_USE = true;
                aTouchManager.SetBooster();
                InvokeRepeating("zone_red_use", .5f, 1f);
            }

            else
            {
                Alert("부스터가 모자랍니다!");
            }
        }

        else if (other.gameObject.name.Equals("master_w"))
        {
            GrimPop.SetActive(true);
            GrimPop.SendMessage("SetSort", "meet_master_w_01");
            aBackManager.SetIdle();
        }

        else if (other.gameObject.name.Equals("door_water_quiz"))
        {
            aBackManager.Right_False();
            // The last quiz opens only while QUIZ_LAST_OPEN is false; the door blocks to the right
            // either way.
            if (!GameVar.QUIZ_LAST_OPEN)
            {
                QuizLastPop.SetActive(true);
            }
        }

        else if (other.gameObject.name.Equals("portal_home"))
        {
            // Reaching the home portal marks GAME_END, removes the room portal and starts the
            // final transition, which saves on arrival.
            GameVar.GAME_END = true;
            aThikingStory.DestroyRoomPortal();
            StartCoroutine("GoHome");
        }

        GameVar.Save();
    }

    public void LunchJamsu()
    {
        // Diving requires HELMET. On success it sets IN_WATER, puts the helmet on, and starts the
        // descent in LateUpdate that ends at 12830.15.
        if (!GameVar.HELMET)
        {
            Alert("잠수헬맷을 쓰고 잠수하세요!");
            return;
        }

        GameVar.IN_WATER = true;
        OnHelmat();
        JAMSU_LUNCH = true;
        aBackManager.Arrow_false();
        animator.Play("idle_" + GameVar.CLOTH_STATE);
        GameVar.Save();
    }

    public void LunchUp()
    {
        // Unlike LunchJamsu, the ascent has no precondition. LateUpdate stops it past 14131, takes
        // the helmet off and starts swimming.
        UP_LUNCH = true;
        aBackManager.Arrow_false();
        animator.Play("idle_" + GameVar.CLOTH_STATE); 
    }

    public void OnSwim()
    {
        // 14131 is exactly the height where LunchUp stops, so both paths into swimming share the
        // same surface line.
        ChangeMyPos(14131f);
        animator.Play("swim");
        GameVar.ON_SWIM = true;
    }

    public void OffSwim()
    {
        // Leaving the swim returns the character to the shore height of 14187.
        ChangeMyPos(14187f);
        GameVar.ON_SWIM = false;
        aBackManager.SetIdle();
    }

    private void zone_use()
    {
        // Called once per second by InvokeRepeating from the zone trigger. When z_time reaches 0,
        // it is restored to 10 for the next use, the flag is cleared and the invoke is cancelled.
        z_time--;
        if (z_time <= 0)
        {
            z_time = 10;
            GameVar.ZONE_USE = false;
            CancelInvoke("zone_use");
        }
    }

    private void zone_red_use()
    {
        // Works the same as zone_use for the red zone, with its own counter and flag.
        z_red_time--;
        if (z_red_time <= 0)
        {
            z_red_time = 10;
            GameVar.ZONE_RED_USE = false;
            CancelInvoke("zone_red_use");
        }
    }

    public void portal(string a)
    {
        // Only the choice "3" leads onward to the defence ground; any other string is treated as
        // the jail portal.
        if (a.Equals("3"))
        {
            StartCoroutine("GoDepenceGround");
        }

        else
        {
            GameVar.JAIL_CAUSE = "wrong_portal_in_portal_world";
            Alert("감옥포탈을 골랐습니다!");
            StartCoroutine("GoJail");
        }
    }
    
    public void DoorBigGun()
    {
        // Toggles the character in and out of the gun house. Boarding disables the arrows, faces
        // the character to the front, shifts the camera to x 405 and hides both guns.
        if (!GameVar.IN_GUN_HOUSE)
        {
            AlertSuccess("탑승완료!");
            GameVar.IN_GUN_HOUSE = true;

            // When boarding, the character moves in world space to y 9687, z -499 only if GUN03 is
            // owned; both GUN04 cases use the same spot. Without GUN03, the character stays where
            // it is.
            if(GameVar.GUN03 && !GameVar.GUN04)
            {
                gun_me_pos.x = t.position.x;
                gun_me_pos.y = 9687f;
                gun_me_pos.z = -499f;
                t.position = gun_me_pos;
            }
            
            else if(GameVar.GUN03 && GameVar.GUN04)
            {
                gun_me_pos.x = t.position.x;
                gun_me_pos.y = 9687f;
                gun_me_pos.z = -499f;
                t.position = gun_me_pos;
            }

            aBackManager.Arrow_false();
            aBackManager.SetCharDirect_Front();
            BGCamera_Move_For_HouseGun();
            t.FindChild("img").FindChild("gun01").gameObject.SetActive(false);
            t.FindChild("img").FindChild("gun02").gameObject.SetActive(false);
        }
        
        else
        {
            GameVar.IN_GUN_HOUSE = false;
            AlertSuccess("하차!");

            // When leaving, the character returns to the surface at y 9634, z -955 in world space,
            // and the camera goes back to x 0.
            gun_me_pos.x = t.position.x;
            gun_me_pos.y = 9634f;
            gun_me_pos.z = -955f;
            t.position = gun_me_pos;

            aBackManager.Arrow_true();
            BGCamera_In_DepenceWorld();
        }
        
    }
    
    /// <summary>
    /// These fixed camera placements each keep the current z. The gun-house view and the normal
    /// defence view share y 9560 and differ only in x, 405 versus 0.
    /// </summary>
    private void BGCamera_Move_For_HouseGun()
    {
        bg_camera_pos.x = 405f;
        bg_camera_pos.y = 9560f;
        bg_camera_pos.z = bg_camera_t.localPosition.z;
        bg_camera_t.localPosition = bg_camera_pos;
    }
    
    private void BGCamera_In_DepenceWorld()
    {
        bg_camera_pos.x = 0f;
        bg_camera_pos.y = 9560f;
        bg_camera_pos.z = bg_camera_t.localPosition.z;
        bg_camera_t.localPosition = bg_camera_pos;
    }
    
    private void BGCamera_In_DepenceWorld_in_hole()
    {
        // The hole view lowers the camera to 9198, matching the character's hole height of 9327.
        bg_camera_pos.x = 0f;
        bg_camera_pos.y = 9198f;
        bg_camera_pos.z = bg_camera_t.localPosition.z;
        bg_camera_t.localPosition = bg_camera_pos;
    }
    
    private void BGCamera_In_WaterWorld_Before_FishStart()
    {
        // The fishing-start camera uses y 12702.98 and x 0, paired with the character's height of
        // 12830.15.
        bg_camera_pos.x = 0f;
        bg_camera_pos.y = 12702.98f;
        bg_camera_pos.z = bg_camera_t.localPosition.z;
        bg_camera_t.localPosition = bg_camera_pos;
    }

    public bool IngKok()
    {
        bool b = false;

        // Reports true while the kok clip is playing, which starts at a cave wall when KOK is
        // owned.
        if (animator.IsPlaying("kok"))
        {
            b = true;
        }

        return b;
    }

    public bool IngDrill()
    {
        bool b = false;

        // Reports true while the drill child is active. ShowDrill and HideDrill switch it, and the
        // dig triggers call ShowDrill.
        if (t.FindChild("img").FindChild("dril").gameObject.activeSelf)
        {
            b = true;
        }
        return b;
    }

    public void manhole()
    {
        // Opening the manhole sets and saves the flag at once, removes the jandi machine,
        // refreshes the defence ground, and then runs the two-step drop in MoveInHole.
        GameVar.MANHOLE_OPNE = true;
        OffJandiMachine();
        aDepenceGround.Setting();
        StartCoroutine("MoveInHole");
        GameVar.Save();
    }

    private IEnumerator MoveInHole()
    {
        // The character drops to the hole after 0.5 seconds, and the camera follows 1.5 seconds
        // later.
        yield return new WaitForSeconds(.5f);
        ChangeMyPos(9327f);
        yield return new WaitForSeconds(1.5f);
        BGCamera_In_DepenceWorld_in_hole();
    }

    public void ShowDrill()
    {
        t.FindChild("img").FindChild("dril").gameObject.SetActive(true);
    }

    public void HideDrill()
    {
        t.FindChild("img").FindChild("dril").gameObject.SetActive(false);
    }

    private IEnumerator DelayJail()
    {
        // Adds 0.4 seconds before GoJail's own half-second wait.
        yield return new WaitForSeconds(.4f);
        StartCoroutine("GoJail");
    }

    public IEnumerator Sit()
    {
        // Shows the sit frame for 0.75 seconds with the box collider disabled, so no trigger fires
        // meanwhile. It then shows the gun through the back manager and restores the idle frame
        // and the collider.
        t.FindChild("img").FindChild("gun01").gameObject.SetActive(false);
        t.FindChild("img").FindChild("gun02").gameObject.SetActive(false);
        man_sprite.SetSprite("sit");
        gameObject.GetComponent<BoxCollider2D>().enabled = false;
        yield return new WaitForSeconds(.75f);
        aBackManager.ShowGun();
        man_sprite.SetSprite("idle");
        gameObject.GetComponent<BoxCollider2D>().enabled = true;
    }

    public void OnBoxCollider()
    {
        // Re-enables the collider that Sit turns off, without waiting for Sit's delay.
        gameObject.GetComponent<BoxCollider2D>().enabled = true;
    }

    private void PapyunSpread()
    {

    }

    //////////////////////////////부스터////////////////////////////

    public void booster()
    {
        // The normal and gold boosters exclude each other because each checks both flags; pressing
        // one while the other runs does nothing, with no alert. A use consumes one ITEM, shows
        // x10, swaps the label and count texts for the counter, and starts the one-second
        // countdown.
        if (!GameVar.BOOSTER_TIME && !GameVar.GOLD_BOOSTER_TIME)
        {
            if(GameVar.ITEM > 0)
            {
                animator.Play("me_booster01");
                besu_txt.text = "x10";
                GameVar.ITEM--;
                GameVar.BOOSTER_TIME = true;
                BoosterText.gameObject.SetActive(false);
                ItemNumText.gameObject.SetActive(false);
                CounterText.gameObject.SetActive(true);
                CounterText.text = "" + count;
                StartCounter();
            }

            else
            {
                SoundManager.GetInstance.PlaySound("not_money", false);
                // The popup is switched off and on so that it is enabled afresh even when it is
                // already showing.
                MomentMessagePopObj.SetActive(false);
                MomentMessagePopObj.SetActive(true);
                MomentMessagePopObj.SendMessage("SetText", "부스터가 없습니다.");
            }
        }
    }

    public void booster_gold()
    {
        // Same flow for the gold booster, using GOLD_ITEM and showing x100.
        if (!GameVar.BOOSTER_TIME && !GameVar.GOLD_BOOSTER_TIME)
        {
            if(GameVar.GOLD_ITEM > 0)
            {
                besu_txt.text = "x100";
                animator.Play("me_booster01");
                GameVar.GOLD_ITEM--;
                GameVar.GOLD_BOOSTER_TIME = true;
                BoosterTextG.gameObject.SetActive(false);
                ItemNumTextG.gameObject.SetActive(false);
                CounterTextG.gameObject.SetActive(true);
                CounterTextG.text = "" + countG;
                StartCounterG();
            }
            
            else
            {
                SoundManager.GetInstance.PlaySound("not_money", false);
                MomentMessagePopObj.SetActive(false);
                MomentMessagePopObj.SetActive(true);
                MomentMessagePopObj.SendMessage("SetText", "부스터가 없습니다.");
            }
        }
    }

    public void booster_auto()
    {
        // The auto booster checks only its own flag, so it can run alongside the normal or gold
        // booster.
        if (!GameVar.AUTO_BOOSTER_TIME)
        {
            if(GameVar.AUTO_ITEM > 0)
            {
                besu_txt.text = "auto touch!";
                animator.Play("me_booster01");
                GameVar.AUTO_ITEM--;
                GameVar.AUTO_BOOSTER_TIME = true;
                BoosterTextA.gameObject.SetActive(false);
                ItemNumTextA.gameObject.SetActive(false);
                CounterTextA.gameObject.SetActive(true);
                CounterTextA.text = "" + countA;
                StartCounterA();
            } 

            else
            {
                SoundManager.GetInstance.PlaySound("not_money", false);
                MomentMessagePopObj.SetActive(false);
                MomentMessagePopObj.SetActive(true);
                MomentMessagePopObj.SendMessage("SetText", "오토터치가 없습니다.");
            }
        }
    }

    private void StartCounter()
    {
        // The first tick comes one second after use and then every second. CountDown cancels the
        // invoke itself when the time runs out.
        InvokeRepeating("CountDown", 1f, 1f);
    }

    private void CountDown()
    {
        // Each tick lowers and shows the count. Starting from 10, the tenth tick brings it to 0,
        // which ends the booster about ten seconds after use, restores the dance clip and texts,
        // shows the remaining ITEM and resets count to 10.
        count--;
        CounterText.text = "" + count;
        if (count < 1)
        {
            besu_txt.text = string.Empty;
            GameVar.BOOSTER_TIME = false;
            animator.Play("dance");
            BoosterText.gameObject.SetActive(true);
            ItemNumText.gameObject.SetActive(true);
            CounterText.gameObject.SetActive(false);
            ItemNumText.text = "X " + GameVar.ITEM;
            count = 10;
            CancelInvoke("CountDown");
        }
    }

    private void StartCounterG()
    {
        InvokeRepeating("CountDownG", 1f, 1f);
    }

    private void StartCounterA()
    {
        // Auto touch starts at once, while its countdown ticks each second from one second later.
        aTouchManager.StartAutoTouch();
        InvokeRepeating("CountDownA", 1f, 1f);
    }

    private void CountDownG()
    {
        // Same as CountDown for the gold booster; it ends on the tenth tick and shows the
        // remaining GOLD_ITEM.
        countG--;
        CounterTextG.text = "" + countG;
        if (countG < 1)
        {
            besu_txt.text = string.Empty;
            GameVar.GOLD_BOOSTER_TIME = false;
            animator.Play("dance");
            BoosterTextG.gameObject.SetActive(true);
            ItemNumTextG.gameObject.SetActive(true);
            CounterTextG.gameObject.SetActive(false);
            ItemNumTextG.text = "X " + GameVar.GOLD_ITEM;
            countG = 10;
            CancelInvoke("CountDownG");
        }
    }

    private void CountDownA()
    {
        // Starting from 20, this ends on the twentieth tick. It resets countA to 20 and stops auto
        // touch before cancelling its own invoke.
        countA--;
        CounterTextA.text = "" + countA;
        if (countA < 1)
        {
            besu_txt.text = string.Empty;
            GameVar.AUTO_BOOSTER_TIME = false;
            animator.Play("dance");
            BoosterTextA.gameObject.SetActive(true);
            ItemNumTextA.gameObject.SetActive(true);
            CounterTextA.gameObject.SetActive(false);
            ItemNumTextA.text = "X " + GameVar.AUTO_ITEM;
            countA = 20;

            aTouchManager.stop_auto_touch();
            CancelInvoke("CountDownA");
        }
    }


    private void Alert(string s)
    {
        // Failure message: the popup is switched off and on so it is enabled afresh even when
        // already showing, with the not_money sound.
        MomentMessagePopObj.SetActive(false);
        SoundManager.GetInstance.PlaySound("not_money", false);
        MomentMessagePopObj.SetActive(true);
        MomentMessagePopObj.SendMessage("SetText", s);
    }

    private void AlertSuccess(string s)
    {
        // Success message: the same popup toggle as Alert, but with the clear sound.
        MomentMessagePopObj.SetActive(false);
        SoundManager.GetInstance.PlaySound("clear", false);
        MomentMessagePopObj.SetActive(true);
        MomentMessagePopObj.SendMessage("SetText", s);
    }

    /// <summary>
    /// Shortens an amount to its leading digits plus the largest Korean unit it reaches: 만 for four
    /// trailing digits, 억 for eight, 조 for twelve, 경 for sixteen. The lower digits are dropped, not
    /// rounded. Amounts with fewer than five digits return string.Empty.
    /// </summary>
    private string Literal(long m)
    {
        string s = string.Empty;

        // Each later test overrides the one before it. For 100000000, the nine digits first give
        // 10000만, then the nine-digit test replaces that with 1억. For 1500000, the seven digits
        // give 150만.
        if (m.ToString("##").Length >= 5)
        {
            s = m.ToString("##").Substring(0, m.ToString("##").Length - 4) + "만";
        }

        if (m.ToString("##").Length >= 9)
        {
            s = m.ToString("##").Substring(0, m.ToString("##").Length - 8) + "억";
        }

        if (m.ToString("##").Length >= 13)
        {
            s = m.ToString("##").Substring(0, m.ToString("##").Length - 12) + "조";
        }

        if (m.ToString("##").Length >= 17)
        {
            s = m.ToString("##").Substring(0, m.ToString("##").Length - 16) + "경";
        }

        return s;
    }
}

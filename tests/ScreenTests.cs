/*
 * Drives a running game's screens through the test host. Click is given an object name, a handler
 * name and sometimes an argument, and Host.Run and Host.Frame advance simulated time. Shown, Text,
 * Sprite, Alert and Host.Log read back the results. Most checks are timed, so the seconds passed
 * to Host.Run are chosen to fall just before or just after an expected change.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Sound, interstitials, exit and scenes, message popups, menus, the world map, effects.</summary>
public class ScreenTests : GameTest
{
    [Fact]
    public void SoundsPlayOnObjectsThatGoWhenTheClipEndsAndTheButtonMutes()
    {
        Play();
        // PressRight logs the sound and spawns Sound_button with a playing AudioSource. That
        // object still exists at 0.9 s and is gone by 1.6 s.
        Click("ui_manager", "PressRight");
        Assert.Contains("Sound button", Host.Log);
        Assert.True(Host.Find("Sound_button").GetComponent<AudioSource>().isPlaying);
        Host.Run(0.9f);
        Assert.NotNull(Host.Find("Sound_button"));
        Host.Run(0.7f);
        Assert.Null(Host.Find("Sound_button"));

        // Sound toggles. The first call sets the listener volume to 0 with the crossed sprite, and
        // the second restores 1 with the plain sprite.
        Click("ui_manager", "Sound");
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal("mute_x_button", Sprite("mute_img"));
        Click("ui_manager", "Sound");
        Assert.Equal(1f, AudioListener.volume);
        Assert.Equal("mute_button", Sprite("mute_img"));
    }

    [Fact]
    public void InterstitialShowsOnceLoadedAndNeverWithNoAds()
    {
        Play();
        Host.Run(1f);
        // One second of play is enough for one interstitial to show. Escape then shows a second
        // one within a frame.
        Assert.Single(Host.Log, l => l.StartsWith("Interstitial shown"));
        Host.Key(KeyCode.Escape);
        Host.Frame(1f / 30f);
        Assert.Equal(2, Host.Log.Count(l => l.StartsWith("Interstitial shown")));

        Restart();
        // With NO_ADS set before Play, Escape and a further second show no interstitial, and the
        // exit popup opens.
        GameVar.NO_ADS = true;
        Play();
        Host.Key(KeyCode.Escape);
        Host.Run(1f);
        Assert.DoesNotContain(Host.Log, l => l.StartsWith("Interstitial shown"));
        Assert.True(Shown("ExitPop"));
    }

    [Fact]
    public void EscapeOpensTheExitPopupWhoseLinksOpenTheirPages()
    {
        Play();
        Host.Key(KeyCode.Escape);
        Host.Frame(1f / 30f);
        Assert.True(Shown("ExitPop"));
        Assert.True(Shown("Back"));
        // Each of the six links is expected to log one store OpenURL, six in all.
        foreach (string link in new[] { "link01", "link02", "link03", "link04", "link05", "link0101" }) Click("ExitPop", link);
        Assert.Equal(6, Host.Log.Count(l => l.StartsWith("OpenURL https://play.google.com/store/")));
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=SampleStudio", Host.Log);
        // The no button hides the popup and the Back backdrop together.
        Click("ExitPop", "no");
        Assert.False(Shown("ExitPop"));
        Assert.False(Shown("Back"));
    }

    [Fact]
    public void PauseStopsGameTimeAndTheSceneButtonsLoadTheirScenes()
    {
        GameVar.DDANG_NAME = GameVar.GROUP_NAME = "ground_zombie";
        Play();
        Click("gamemanager", "Pause");
        // While paused, a second leaves GameVar.min unchanged. Unpaused, one second adds 6 or 7 to
        // it.
        int min = GameVar.min;
        Host.Run(1f);
        Assert.Equal(min, GameVar.min);
        Click("gamemanager", "UnPause");
        Host.Run(1f);
        Assert.InRange(GameVar.min - min, 6, 7);
        Click("gamemanager", "Pause");
        // Replay is clicked while paused and must leave Time.timeScale at 1. MainGo then loads
        // IntroScene within one frame.
        Click("gamemanager", "Replay");
        Assert.Equal(1f, Time.timeScale);
        Click("gamemanager", "MainGo");
        Host.Frame(1f / 30f);
        Assert.Equal("IntroScene", Application.loadedLevelName);
    }

    [Fact]
    public void MomentMessageHidesTwoPointThreeSecondsAfterEachShowing()
    {
        Play();
        // map02 is clicked 2 s after map01. The popup is still shown 2 s after that, 4 s after the
        // first click, and hidden by 2.4 s, so the timer restarts with each showing.
        Click("Map", "map01");
        Assert.True(Shown("MomentMessagePop"));
        Host.Run(2f);
        Click("Map", "map02");
        Assert.Equal("포탈의세계입니다. 많은 포탈이 있죠.", Alert);
        Host.Run(2f);
        Assert.True(Shown("MomentMessagePop"));
        Host.Run(0.4f);
        Assert.False(Shown("MomentMessagePop"));
    }

    [Fact]
    public void PopupsShowTheirTextsAndBackdrop()
    {
        Play();
        // Activating Notice also shows Back, and ok hides both. ConPop behaves the same with its
        // yes button.
        Click("Notice", "SetActive", "true");
        Assert.True(Shown("Back"));
        Click("Notice", "SetText", "공지");
        Assert.Equal("공지", Text("Notice/txt"));
        Click("Notice", "ok");
        Assert.False(Shown("Notice"));
        Assert.False(Shown("Back"));

        Click("ConPop", "SetActive", "true");
        // SetSort fills the three ConPop texts from the given key. Only their opening words are
        // compared.
        Click("ConPop", "SetSort", "girl_ask01");
        Assert.StartsWith("오빠~ 나 아량인데~", Text("ConPop/expl_txt"));
        Assert.StartsWith("응?  왜 2층사는 사람까지", Text("ConPop/price_txt"));
        Assert.Equal("일단 알았어.", Text("ConPop/yes_btn_txt"));
        Assert.True(Shown("Back"));
        Click("ConPop", "yes");
        Assert.False(Shown("ConPop"));
        Assert.False(Shown("Back"));

        // The text child is txt for three of these popups and text for StreepSelectPop, so SetText
        // writes to the child each popup names.
        foreach (string pop in new[] { "TalkBox01", "CheckPop", "StreepSelectPop", "Message" })
        {
            Click(pop, "SetActive", "true");
            Click(pop, "SetText", pop + "!");
        }
        Assert.Equal("TalkBox01!", Text("TalkBox01/txt"));
        Assert.Equal("CheckPop!", Text("CheckPop/txt"));
        Assert.Equal("StreepSelectPop!", Text("StreepSelectPop/text"));
        Assert.Equal("Message!", Text("Message/txt"));
        Click("AddFunction", "Hide");
        Assert.False(Shown("AddFunction"));
        Click("AddFunction", "Show");
        Assert.True(Shown("AddFunction"));
        Click("YesNoPop", "ok");
        Click("YesNoPop", "no");
        // The empty Errors list covers every click in this test, including YesNoPop's ok and no,
        // which are checked for nothing else.
        Assert.Empty(Errors);
    }

    [Fact]
    public void EachMenuOpensItsPanelWithTheBackPanelAndXClosesAll()
    {
        Play();
        // main_ui takes the argument 2 to open WasteObj, and the other menus take none. Every menu
        // must show its panel plus the shared Back, RightScrollBG01 and x_upgrade_btn.
        foreach (string[] menu in new[] { new[] { "item", "ItemScroll" }, new[] { "upgrade", "UpgradeScroll" }, new[] { "gettem", "GettemScroll" },
            new[] { "button_mission", "MissionPop" }, new[] { "main_ui", "WasteObj" } })
        {
            Click("touch_manager", menu[0], menu[0] == "main_ui" ? "2" : null);
            Assert.True(Shown(menu[1]));
            Assert.True(Shown("Back") && Shown("RightScrollBG01") && Shown("x_upgrade_btn"));
        }
        // After all five menus are opened in turn, one x_pop must hide every panel and the shared
        // pieces, not only the last one opened.
        Click("touch_manager", "x_pop");
        foreach (string panel in new[] { "ItemScroll", "UpgradeScroll", "GettemScroll", "MissionPop", "WasteObj", "Back", "RightScrollBG01", "x_upgrade_btn" })
            Assert.False(Shown(panel));
    }

    [Fact]
    public void CraftingTabColoursFollowTheOpenScroll()
    {
        Play();
        Click("touch_manager", "main_ui", "2");
        // clicked is 0, 255, 128 in bytes. A tab image takes it when its scroll opens and goes
        // back to plain when another tab is chosen.
        Color clicked = new Color32(0, 255, 128, 255), plain = new Color(255, 255, 255, 255);
        Assert.Equal(plain, Get<Image>("WasteObj/button01_sprite").color);
        Click("WasteObj", "btn01");
        Assert.Equal(clicked, Get<Image>("WasteObj/button01_sprite").color);
        Assert.Equal(plain, Get<Image>("WasteObj/button02_sprite").color);
        Click("WasteObj", "btn02");
        Assert.Equal(plain, Get<Image>("WasteObj/button01_sprite").color);
        Assert.Equal(clicked, Get<Image>("WasteObj/button02_sprite").color);
        // btn03 opens neither GroundScroll nor JewarlyScroll and returns btn02's image to plain.
        Click("WasteObj", "btn03");
        Assert.False(Shown("GroundScroll") || Shown("JewarlyScroll"));
        Assert.Equal(plain, Get<Image>("WasteObj/button02_sprite").color);
    }

    [Fact]
    public void MapDescribesEachWorldAndTintsTheVisitedOnes()
    {
        Play();
        string[] texts = { "좀비세계입니다. 좀비가 득실거리죠", "포탈의세계입니다. 많은 포탈이 있죠.", "악령의 세계입니다. 무시무시합니다.", "물의세계입니다. 잘못하면 익사해요!", "내가 그리는 집! 빨리 집에 가고 싶어요!" };
        // map01 to map05 each alert their own text, in the order of texts.
        for (int i = 0; i < 5; i++)
        {
            Click("Map", "map0" + (i + 1));
            Assert.Equal(texts[i], Alert);
        }
        Assert.Equal(Color.white, Get<tk2dSprite>("map01_sprite").color);
        // With MISSION21 set, entering portal_master and waiting 4.6 s greys map01 and map02 to
        // 159, 159, 159, while map03 stays white.
        GameVar.MISSION21 = true;
        Enter("portal_master");
        Host.Run(4.6f);
        Color grey = new Color32(159, 159, 159, 255);
        Assert.Equal(grey, Get<tk2dSprite>("map01_sprite").color);
        Assert.Equal(grey, Get<tk2dSprite>("map02_sprite").color);
        Assert.Equal(Color.white, Get<tk2dSprite>("map03_sprite").color);
    }

    [Fact]
    public void EffectsRiseFadeAndRemoveThemselves()
    {
        Play();
        Host.Run(0.3f);
        // AppearEffect fades in, with alpha near 0.5 at 0.3 s and full at 0.6 s. Disabling it sets
        // alpha to 0, so enabling it again replays the fade from the start.
        Assert.InRange(Get<Image>("AppearEffect").color.a, 0.4f, 0.6f);
        Host.Run(0.3f);
        Assert.Equal(1f, Get<Image>("AppearEffect").color.a);
        Obj("AppearEffect").SetActive(false);
        Assert.Equal(0f, Get<Image>("AppearEffect").color.a);
        Obj("AppearEffect").SetActive(true);
        Host.Run(0.25f);
        Assert.InRange(Get<Image>("AppearEffect").color.a, 0.4f, 0.6f);

        Restart();
        Play();
        // A fresh Play spawns AttackPointText. It rises to about y 100 by 0.4 s and is gone by 0.6
        // s. At 1.8 s papyun is gone and money_effect is present, and 0.8 s later money_effect is
        // gone too.
        Assert.NotNull(Host.Find("AttackPointText"));
        Host.Run(0.4f);
        Assert.InRange(Obj("AttackPointText").transform.position.y, 90f, 110f);
        Host.Run(0.2f);
        Assert.Null(Host.Find("AttackPointText"));
        Host.Run(1.2f);
        Assert.Null(Host.Find("papyun"));
        Assert.NotNull(Host.Find("money_effect"));
        Host.Run(0.8f);
        Assert.Null(Host.Find("money_effect"));

        // In EarnMode a Tap spawns uptext(Clone) and coin(Clone). The text rises about 300 in one
        // second, the coin is gone at 1.6 s, and the text lasts until 2.1 s.
        Click("me", "EarnMode");
        Tap();
        GameObject up = Host.Find("uptext(Clone)");
        float y = up.transform.position.y;
        Host.Run(1f);
        Assert.InRange(up.transform.position.y - y, 290f, 310f);
        Assert.NotNull(Host.Find("coin(Clone)"));
        Host.Run(0.6f);
        Assert.Null(Host.Find("coin(Clone)"));
        Assert.NotNull(Host.Find("uptext(Clone)"));
        Host.Run(0.5f);
        Assert.Null(Host.Find("uptext(Clone)"));
    }

    [Fact]
    public void CameraZoomEventsStartPosFpsLabelAndIcons()
    {
        GameVar.DDANG_NAME = GameVar.GROUP_NAME = "ground_depence";
        Play();
        // OnShowZoomInEvent brings ZoomFactor to about 1.04 after 0.1 s and about 1.4 after 1.1 s.
        // The spicy fruit event then brings it to about 1.05 after 0.5 s and about 0.7 after 1.1
        // s.
        Click("MainCamera", "OnShowZoomInEvent");
        Host.Run(0.1f);
        Assert.InRange(Get<tk2dCamera>("MainCamera").ZoomFactor, 1.02f, 1.06f);
        Host.Run(1f);
        Assert.InRange(Get<tk2dCamera>("MainCamera").ZoomFactor, 1.38f, 1.41f);
        Click("MainCamera", "OnGonGetSpicyFruitEvent");
        Host.Run(0.5f);
        Assert.InRange(Get<tk2dCamera>("MainCamera").ZoomFactor, 1.03f, 1.07f);
        Host.Run(0.6f);
        Assert.InRange(Get<tk2dCamera>("MainCamera").ZoomFactor, 0.69f, 0.72f);

        Assert.Equal(-88f, Obj("StartPos").transform.localPosition.x);
        // The second argument to Host.Run is the step. 1.2 s run at 1/60 s turns the label blue,
        // and at 1/40 s yellow.
        Host.Run(1.2f, 1f / 60f);
        Assert.Equal(Color.blue, Get<HUDFPS>("HUDFPS").style.normal.textColor);
        Host.Run(1.2f, 1f / 40f);
        Assert.Equal(Color.yellow, Get<HUDFPS>("HUDFPS").style.normal.textColor);

        // manhole's icons show on entering only once JANDI_MACHINE is set, and a trigger with
        // false hides them. beekon behaves the same without a flag.
        Enter("manhole");
        Assert.False(Shown("manhole/icons"));
        GameVar.JANDI_MACHINE = true;
        Enter("manhole");
        Assert.True(Shown("manhole/icons"));
        Host.Trigger(Obj("me"), Obj("manhole"), false);
        Assert.False(Shown("manhole/icons"));
        Enter("beekon");
        Assert.True(Shown("beekon/icons"));
        Host.Trigger(Obj("me"), Obj("beekon"), false);
        Assert.False(Shown("beekon/icons"));
        // icons02 is switched on directly and is still hidden by leaving space.
        Obj("space/icons02").SetActive(true);
        Host.Trigger(Obj("me"), Obj("space"), false);
        Assert.False(Obj("space/icons02").activeSelf);
    }
}

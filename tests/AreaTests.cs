/*
 * Drives LifeScene through the game's special areas and checks what GameVar, the alert text, the
 * count of active clones and the prefs file show afterwards. Each test sets the world and group
 * fields and any gear in GameVar before Play, because Play loads the scene from those values. A
 * Restart in mid-test restores the starting statics, so the world must be set again before the
 * next Play. Time moves only through Host.Run and Host.Frame. Enter, Click and Tap stand in for
 * collisions, button messages and screen taps, so each count and height below is pinned to the
 * seconds passed.
 */
using UnityEngine;
using Xunit;

/// <summary>Defence waves, digging, quizzes, hazard shooters, booster zones, vehicles and water, the big gun.</summary>
public class AreaTests : GameTest
{
    /// <summary>
    /// Local height of the player, compared by the rocket, manhole and swim tests against fixed
    /// values.
    /// </summary>
    static float MeY { get { return Obj("me").transform.localPosition.y; } }

    [Fact]
    public void DefenceWavesSendTwentyFiveMonstersEachAndClearAfterThree()
    {
        // With DEPENCE_WAVE_ING already set when the scene loads, wave 1 is announced on the first
        // frame.
        GameVar.DDANG_NAME = GameVar.GROUP_NAME = "ground_depence";
        GameVar.DEPENCE_WAVE_ING = true;
        Play();
        Assert.Equal("1 웨이브 시작!", Alert);
        Assert.Equal("1 WAVE", Text("wave_txt"));
        Host.Run(1.1f);
        Assert.Equal(1, Count("d_01(Clone)"));
        // Monsters are created as children of the defence ground object, not at the scene root.
        Assert.Equal(Obj("ground_depence").transform, Host.Find("d_01(Clone)").transform.parent);
        Host.Run(2f);
        Assert.Equal(2, Count("d_01(Clone)"));
        // At 1.1 + 2 + 45.5 = 48.6 s, with one monster about every two seconds from the first
        // second, 24 are out and the 25th is still due.
        Host.Run(45.5f);
        Assert.Equal(24, Count("d_01(Clone)"));
        // By 49.6 s the 25th has come, the wave counts as cleared and no d_01 clone is active any
        // more.
        Host.Run(1f);
        Assert.Equal("1웨이브 클리어!", Alert);
        Assert.Equal(0, Count("d_01(Clone)"));
        // A three-second pause, then wave 2 sends d_02 monsters.
        Host.Run(3f);
        Assert.Equal("2 웨이브 시작!", Alert);
        Host.Run(1f);
        Assert.Equal(1, Count("d_02(Clone)"));
        Host.Run(90f);
        Assert.Equal(3, GameVar.DEPENCE_WAVE_NUM);
        // Wave 3 began during the 90 s; clearing it ends the waves, hides wave_txt and leaves the
        // number one past the third wave.
        Host.Run(14f);
        Assert.Equal("모든 웨이브 클리어!", Alert);
        Assert.False(GameVar.DEPENCE_WAVE_ING);
        Assert.False(Shown("wave_txt"));
        Assert.Equal(4, GameVar.DEPENCE_WAVE_NUM);
    }

    [Fact]
    public void AMonsterReachingThePlayerSendsItToJailAndJailOutRestartsTheWave()
    {
        GameVar.DDANG_NAME = GameVar.GROUP_NAME = "ground_depence";
        GameVar.DEPENCE_WAVE_ING = true;
        GameVar.Money = 10000;
        Play();
        // Monsters at about 1, 3 and 5 s give three.
        Host.Run(5.1f);
        Assert.Equal(3, Count("d_01(Clone)"));
        Enter("d_01(Clone)");
        Assert.Equal("wave_mon", GameVar.JAIL_CAUSE);
        Assert.Equal("jail", GameVar.GROUP_NAME);
        // One frame after the player is jailed, every active monster of the wave is gone.
        Host.Frame(1f / 30f);
        Assert.Equal(0, Count("d_01(Clone)"));
        // No new monster comes while the player is in jail.
        Host.Run(4f);
        Assert.Equal(0, Count("d_01(Clone)"));
        // Leaving jail puts the count of monsters still to send back to 25 and restarts the wave.
        Click("me", "Jail_Out");
        Assert.Equal(25, GameVar.WAVE01_CLEAR_CONDITION);
        Assert.True(GameVar.DEPENCE_WAVE_ING);
        // The first new monster brings the count down to 24, so the condition counts monsters yet
        // to be sent.
        Host.Run(1.1f);
        Assert.Equal(1, Count("d_01(Clone)"));
        Assert.Equal(24, GameVar.WAVE01_CLEAR_CONDITION);

        // Going to the money farm halts the wave: four seconds pass with no new monster.
        Click("me", "EarnMode");
        Host.Run(4f);
        Assert.Equal(1, Count("d_01(Clone)"));
    }

    [Fact]
    public void TheDrillDigsASpotInFiveTicksAndIsNeeded()
    {
        GameVar.DDANG_NAME = GameVar.GROUP_NAME = "ground_depence";
        Play();
        // Without DRILL the spot refuses and stays.
        Enter("ground_dig01");
        Assert.Equal("벽을 뚫을 장비가 필요합니다!", Alert);
        GameVar.DRILL = true;
        // Digging shows the drill on the player and hides the right arrow until it ends.
        Enter("ground_dig01");
        Assert.True(Shown("me/img/dril"));
        Assert.False(Shown("RightArrow"));
        // At 4.5 s the spot still stands; by 5.1 s it is gone, so digging takes about five
        // seconds.
        Host.Run(4.5f);
        Assert.NotNull(Host.Find("ground_dig01"));
        Host.Run(0.6f);
        Assert.Null(Host.Find("ground_dig01"));
        Assert.True(GameVar.HOLE01);
        // The dug hole is written to the prefs file at once as key, tab, 1.
        Assert.Contains("HOLE01\t1", SavedFile);
        Assert.True(Shown("RightArrow"));
        Assert.False(Shown("me/img/dril"));
    }

    [Fact]
    public void ThePickaxeDigsACaveWhileTheKokAnimationPlays()
    {
        GameVar.DDANG_NAME = GameVar.GROUP_NAME = "ground_zombie";
        GameVar.KOK = true;
        Play();
        Enter("cave02");
        Assert.Equal("kok", Get<tk2dSpriteAnimator>("me/img").clip);
        Host.Run(3.1f);
        // Pressing left three seconds in breaks off digging: ten seconds later the cave is still
        // there.
        Click("ui_manager", "PressLeft");
        Host.Run(10f);
        Assert.NotNull(Host.Find("cave02"));
        Assert.False(GameVar.CAVE02);
        Click("ui_manager", "UpLeft");
        Enter("cave02");
        // After the press is released and the cave entered again, about ten uninterrupted seconds
        // dig it out.
        Host.Run(10.1f);
        Assert.True(GameVar.CAVE02);
        Assert.Null(Host.Find("cave02"));
    }

    [Fact]
    public void QuizDigitsOpenTheDoorAndHintAndAnswerCostOnce()
    {
        GameVar.DDANG_NAME = GameVar.GROUP_NAME = "ground_depence";
        Play();
        Enter("door_depence01");
        // The popup appears one frame after the door is touched.
        Host.Frame(1f / 30f);
        Assert.True(Shown("QuizPop"));
        Assert.Equal("?", Text("QuizPop/answer"));
        foreach (char c in "12345678901") Click("QuizPop", "Number", c.ToString());
        // The answer holds 11 digits at most: a twelfth is ignored.
        Click("QuizPop", "Number", "2");
        Assert.Equal("12345678901", Text("QuizPop/answer"));
        // Del clears the whole answer back to "?", not just one digit.
        Click("QuizPop", "Del");
        Assert.Equal("?", Text("QuizPop/answer"));
        Click("QuizPop", "Hint");
        Assert.Equal("부스터가 모자릅니다!", Alert);
        GameVar.ITEM = 10;
        // A hint costs all 10 of the boosters given here the first time; the second click shows it
        // again for nothing, leaving 0.
        Click("QuizPop", "Hint");
        Click("QuizPop", "Hint");
        Assert.Equal(0, GameVar.ITEM);
        Assert.Equal("힌트: 11 -> 1개있다. 1이", Alert);
        Click("QuizPop", "Answer");
        Assert.Equal("골드 부스터가 모자릅니다!", Alert);
        GameVar.GOLD_ITEM = 2;
        // The answer costs 2 gold boosters once; the second click is free, as the 0 left shows.
        Click("QuizPop", "Answer");
        Click("QuizPop", "Answer");
        Assert.Equal(0, GameVar.GOLD_ITEM);
        Assert.Equal("정답: 13112221", Alert);
        // No submit step: once the right digits are typed the door opens, the popup closes and the
        // flag is saved.
        foreach (char c in "13112221") Click("QuizPop", "Number", c.ToString());
        Assert.True(GameVar.QUIZ_OPEN);
        Assert.False(Shown("QuizPop"));
        Assert.False(Shown("door_depence01"));
        Assert.Contains("QUIZ_OPEN\t1", SavedFile);

        // The water world's last quiz uses its own popup and opens after two digits.
        Restart();
        GameVar.DDANG_NAME = GameVar.GROUP_NAME = "ground_water";
        Play();
        Enter("door_water_quiz");
        Host.Frame(1f / 30f);
        Click("QuizLastPop", "Number", "3");
        Click("QuizLastPop", "Number", "2");
        Assert.True(GameVar.QUIZ_LAST_OPEN);
        Assert.False(Shown("door_water_quiz"));
    }

    [Fact]
    public void EyeMonstersFireOnlyInTheDefenceWorldUntilStopped()
    {
        GameVar.DDANG_NAME = GameVar.GROUP_NAME = "ground_depence";
        Play();
        Enter("eye_mon01");
        Assert.True(GameVar.DEPENCE_GROUND_EYE_START01);
        // The first missile is out at 1.1 s, flying left; the second by 2.8 s, about 1.7 s apart.
        Host.Run(1.1f);
        Assert.Equal(1, Count("eye_misile01(Clone)"));
        GameObject missile = Host.Find("eye_misile01(Clone)");
        Assert.True(missile.GetComponent<Rigidbody2D>().velocity.x < 0);
        Host.Run(1.7f);
        Assert.Equal(2, Count("eye_misile01(Clone)"));
        // Touching the stop spot sets the end flag; no missile is fired after it.
        Enter("eyemon01_stop");
        Assert.True(GameVar.DEPENCE_GROUND_EYE_END01);
        Host.Run(5f);
        Assert.Equal(2, Count("eye_misile01(Clone)"));
        // Within ten seconds of the stop, the missiles already flying are gone.
        Host.Run(5f);
        Assert.Equal(0, Count("eye_misile01(Clone)"));

        Enter("eye_mon02");
        // While the group is the jail, the second eye monster fires nothing for three seconds.
        GameVar.GROUP_NAME = "jail";
        Host.Run(3f);
        Assert.Equal(0, Count("eye_misile02(Clone)"));
        GameVar.GROUP_NAME = "ground_depence";
        Host.Run(1.7f);
        Assert.Equal(1, Count("eye_misile02(Clone)"));
        // A missile hit jails the player with the missile's name as cause, and three seconds later
        // none is left.
        Enter("eye_misile02(Clone)");
        Assert.Equal("eye_misile02", GameVar.JAIL_CAUSE);
        Host.Run(3f);
        Assert.Equal(0, Count("eye_misile02(Clone)"));
    }

    [Fact]
    public void FishLauncherStarsAndCrossAreHazards()
    {
        GameVar.DDANG_NAME = GameVar.GROUP_NAME = "ground_water";
        Play();
        Enter("fish_luncher");
        Assert.Equal("식인 물고기가 다가옵니다 피하세요!", Alert);
        Host.Run(1.1f);
        Assert.Equal(1, Count("fish(Clone)"));
        // Fish come at about 1 and 3 s, about two seconds apart.
        Host.Run(2.1f);
        Assert.Equal(2, Count("fish(Clone)"));
        Enter("fish(Clone)");
        Assert.Equal("fish", GameVar.JAIL_CAUSE);
        // After the fish hit jails the player, no fish is left 4.2 s later.
        Host.Run(4.2f);
        Assert.Equal(0, Count("fish(Clone)"));

        Host.Run(1f);
        float angle = Obj("cross").transform.eulerAngles.z;
        Host.Run(1f);
        // The cross turns about 90 degrees each second.
        Assert.InRange(Obj("cross").transform.eulerAngles.z - angle, 89f, 91f);

        GameObject star = Obj("jallanix01_p");
        float y = star.transform.localPosition.y;
        Click("jallanix01_p", "fall_start");
        float lowest = y, previous = y;
        bool snapped = false;
        // 120 frames of a thirtieth of a second watch the star for four seconds.
        for (int i = 0; i < 120; i++)
        {
            Host.Frame(1f / 30f);
            float now = star.transform.localPosition.y;
            lowest = System.Math.Min(lowest, now);
            // A jump of over 100 up in one frame that ends within 60 of the start height marks the
            // star snapping back after its fall.
            if (now > previous + 100f && now > y - 60f) snapped = true;
            previous = now;
        }
        // The star fell more than 2000 below where it began.
        Assert.True(lowest < y - 2000f);
        Assert.True(snapped);
    }

    [Fact]
    public void ZonesCostBoostersAndStrengthenTheGunForTenSeconds()
    {
        GameVar.DDANG_NAME = GameVar.GROUP_NAME = "ground_depence";
        // With GUN01 and GUN02 owned, a tap fires a gun02 clone.
        GameVar.ZONE = true; GameVar.GUN01 = GameVar.GUN02 = true;
        Play();
        Enter("zone");
        // The zone takes one booster, from GameVar's starting 3 down to 2, and the counter shows
        // it.
        Assert.Equal(2, GameVar.ITEM);
        Assert.True(GameVar.ZONE_USE);
        Assert.Equal("X 2", Text("ItemNumText"));
        Tap();
        // Inside the zone the shot is 150 wide instead of 1.
        Assert.Equal(150f, Host.Find("gun02(Clone)").transform.localScale.x);
        // Each loop taps, lands the newest shot on the wall and runs a frame; nine hits break the
        // booster-zone wall.
        for (int shot = 0; shot < 9; shot++) { Tap(); Host.Trigger(Host.Find("gun02(Clone)"), Obj("wall_right_boosterzon")); Host.Frame(1f / 30f); }
        Assert.True(GameVar.WALL_RIGHT_BOOSTERZONE);
        // About 19 frames plus 8.5 s is under ten seconds, so the zone still holds; one more
        // second ends it.
        Host.Run(8.5f);
        Assert.True(GameVar.ZONE_USE);
        Host.Run(1f);
        Assert.False(GameVar.ZONE_USE);
        Tap();
        Assert.Equal(1f, Host.Find("gun02(Clone)").transform.localScale.x);

        Restart();
        GameVar.DDANG_NAME = GameVar.GROUP_NAME = "ground_water";
        GameVar.ZONE_RED = true; GameVar.GUN01 = GameVar.GUN02 = true; GameVar.ITEM = 1;
        Play();
        Enter("zone_red");
        // The red zone needs two boosters; with one it refuses and takes none.
        Assert.Equal("부스터가 모자랍니다!", Alert);
        Assert.False(GameVar.ZONE_RED_USE);
        GameVar.ITEM = 2;
        Enter("zone_red");
        Assert.Equal(0, GameVar.ITEM);
        Tap();
        // The red zone's shot is 300 wide, twice the plain zone's.
        Assert.Equal(300f, Host.Find("gun02(Clone)").transform.localScale.x);
        for (int shot = 0; shot < 9; shot++) { Tap(); Host.Trigger(Host.Find("gun02(Clone)"), Obj("wall_water_last_right")); Host.Frame(1f / 30f); }
        Assert.True(GameVar.WALL_WATER_LAST_RIGHT);
    }

    [Fact]
    public void RocketClimbsToTheTowerTopAndTheRaftCrossesTheSeaAndTheFlood()
    {
        GameVar.DDANG_NAME = GameVar.GROUP_NAME = "ground_zombie";
        GameVar.ROCKET = true;
        Play();
        Enter("rocket_luncher");
        // Launching starts the rocket clip on the player.
        Assert.Equal("rocket", Get<tk2dSpriteAnimator>("me/img").clip);
        Host.Run(10f);
        // From the start height 104 the player has climbed about 700 in ten seconds, about 70 a
        // second.
        Assert.InRange(MeY, 104f + 690f, 104f + 710f);
        Host.Run(21f);
        // By 31 s the ride ends at a fixed height with the world slid to a fixed x, and the right
        // arrow is back.
        Assert.Equal(2263f, MeY);
        Assert.Equal(-9723f, Obj("ground_zombie").transform.position.x);
        Assert.True(Shown("RightArrow"));
        Click("gamemanager", "SaveCall");
        Restart();
        // After saving, a restart that loads the prefs puts the player and the world back where
        // the ride ended.
        GameVar.Load();
        Play();
        Assert.Equal(2263f, MeY);
        Assert.Equal(-9723f, Obj("ground_zombie").transform.position.x);

        Restart();
        GameVar.DDANG_NAME = GameVar.GROUP_NAME = "ground_zombie";
        GameVar.SHEEP = GameVar.ON_SHEEP = true;
        Play();
        Enter("sea_z");
        Host.Run(1f);
        // Riding the raft across the sea sends no one to jail, so the cause stays empty.
        Assert.Equal(string.Empty, GameVar.JAIL_CAUSE);
        Enter("wall_boss_right");
        Assert.False(GameVar.HONGSU_ESCAPE);
        GameVar.WALL_WATER_BREAK = true;
        // The flood escape at the boss wall needs the water wall broken; once it is, the raft is
        // hidden.
        Enter("wall_boss_right");
        Assert.True(GameVar.HONGSU_ESCAPE);
        Assert.Equal("홍수로부터 탈출 성공!!", Alert);
        Assert.False(Shown("sheep"));
    }

    [Fact]
    public void JandiMachineCutsGrassAndGoesDownTheManholeAndKeysOpenDoors()
    {
        GameVar.DDANG_NAME = GameVar.GROUP_NAME = "ground_depence";
        GameVar.JANDI_MACHINE = GameVar.ON_JANDI_MACHINE = true;
        Play();
        Assert.True(Shown("me/img/jandi"));
        Enter("pul");
        // The grass is cut one frame after the machine touches it.
        Host.Frame(1f / 30f);
        Assert.Null(Host.Find("pul"));
        Click("me", "manhole");
        // Opening the manhole hides it and the machine; 0.6 s later the player is down at 9327.
        Assert.True(GameVar.MANHOLE_OPNE);
        Assert.False(Shown("manhole"));
        Assert.False(Shown("me/img/jandi"));
        Host.Run(0.6f);
        Assert.Equal(9327f, MeY);

        Enter("door_depence");
        // The door refuses until its key is picked up; the key then hides and the door opens.
        Assert.Equal("키가 없습니다! 키를 잘 찾아보세요!", Alert);
        Enter("key_depence");
        Assert.True(GameVar.KEY_DEPENCE_DOOR);
        Assert.False(Shown("key_depence"));
        Enter("door_depence");
        Assert.True(GameVar.door_depence);
        Assert.False(Shown("door_depence"));
    }

    [Fact]
    public void SwimmingNeedsTheAbilityDivingTheHelmetAndRisingEndsSwimming()
    {
        GameVar.DDANG_NAME = GameVar.GROUP_NAME = "ground_water";
        Play();
        // The water world starts the player at 14296.
        Assert.Equal(14296f, MeY);
        Enter("right_rock_w");
        Assert.Equal("기존에 샀던 뗏목이 망가졌습니다. 수영으로 가야합니다.", Alert);
        Assert.False(GameVar.ON_SWIM);
        GameVar.SWIM_AVILATY = true;
        // With the swim ability the rock starts swimming and lowers the player to the surface at
        // 14131.
        Enter("right_rock_w");
        Assert.True(GameVar.ON_SWIM);
        Assert.Equal(14131f, MeY);
        Assert.Equal("swim", Get<tk2dSpriteAnimator>("me/img").clip);
        Click("me", "LunchJamsu");
        // Diving needs the helmet, which shows while under water.
        Assert.Equal("잠수헬맷을 쓰고 잠수하세요!", Alert);
        GameVar.HELMET = true;
        Click("me", "LunchJamsu");
        Assert.True(GameVar.IN_WATER);
        Assert.True(Shown("helmat"));
        // Nineteen seconds take the diver down 1300.85 to the bottom, where swimming ends.
        Host.Run(19f);
        Assert.Equal(12830.15f, MeY);
        Assert.False(GameVar.ON_SWIM);
        Enter("key_water");
        Assert.True(GameVar.KEY_WATER_DOOR);
        Click("me", "LunchUp");
        // Rising takes the same 19 s back to the surface, swimming again without the helmet.
        Host.Run(19f);
        Assert.Equal(14131f, MeY);
        Assert.True(GameVar.ON_SWIM);
        Assert.False(Shown("helmat"));
        Enter("sea_right_w");
        // Leaving the sea ends swimming and sets the player at 14187.
        Assert.False(GameVar.ON_SWIM);
        Assert.True(GameVar.OUT_WATER);
        Assert.Equal(14187f, MeY);
    }

    [Fact]
    public void BigGunBoardsFiresTheHouseGunOfEachSetAndLeaves()
    {
        GameVar.DDANG_NAME = GameVar.GROUP_NAME = "ground_depence";
        GameVar.GUN01 = GameVar.GUN02 = GameVar.GUN03 = true;
        Play();
        Click("me", "DoorBigGun");
        // Boarding moves the player to height 9687 in world space.
        Assert.Equal("탑승완료!", Alert);
        Assert.True(GameVar.IN_GUN_HOUSE);
        Assert.Equal(9687f, Obj("me").transform.position.y);
        Tap();
        // On board, a tap fires the house gun instead of gun02 and plays its gun animation.
        Assert.Equal(1, Count("house_gun01(Clone)"));
        Assert.Equal(0, Count("gun02(Clone)"));
        Assert.Equal("gun", Get<Animation>("house_gun").playing);
        GameVar.GUN04 = true;
        // With GUN04 owned as well, the house gun fires its second shot kind.
        Tap();
        Assert.Equal(1, Count("house_gun02(Clone)"));
        Click("me", "DoorBigGun");
        // Leaving puts the player at 9634, and taps fire gun02 again.
        Assert.Equal("하차!", Alert);
        Assert.False(GameVar.IN_GUN_HOUSE);
        Assert.Equal(9634f, Obj("me").transform.position.y);
        Tap();
        Assert.Equal(1, Count("gun02(Clone)"));
    }
}

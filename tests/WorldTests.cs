/*
 * World tests cover movement, sitting, shooting, the day-night cycle, the clock, and death with
 * the jail fee. Each test sets GameVar state, calls Play, and drives input through Click, Tap and
 * Enter. Collisions are fired by hand with Host.Trigger, and time passes through Host.Frame and
 * Host.Run. Walking is measured on the ground object, which moves opposite to the character. The
 * table-driven tests call Restart before every row so that no state carries over between cases.
 */
using UnityEngine;
using Xunit;

/// <summary>Walking and sitting, shooting, day and night, death and jail.</summary>
public class WorldTests : GameTest
{
    /// <summary>
    /// Reads the world x of a ground object; walking shows up here because the ground moves, not
    /// the character.
    /// </summary>
    static float GroundX(string ground) { return Obj(ground).transform.position.x; }

    [Fact]
    public void WalkingMovesTheGroundTheOtherWayAndWallsStopIt()
    {
        Play();
        // PressRight switches the character to the run_base clip, and one second later the room
        // ground sits between -281 and -279.
        Click("ui_manager", "PressRight");
        Assert.Equal("run_base", Get<tk2dSpriteAnimator>("me/img").clip);
        Host.Run(1f);
        Assert.InRange(GroundX("room"), -281f, -279f);
        // Touching the right wall hides RightArrow and returns the idle_base clip; the ground then
        // stays put for a full second.
        Enter("wall_right");
        Assert.False(Shown("RightArrow"));
        Assert.Equal("idle_base", Get<tk2dSpriteAnimator>("me/img").clip);
        Host.Run(1f);
        Assert.InRange(GroundX("room"), -281f, -279f);
        // Half a second of walking left moves the ground back 140 units, from about -280 to about
        // -140, and UpLeft stops it.
        Click("ui_manager", "PressLeft");
        Host.Run(0.5f);
        Click("ui_manager", "UpLeft");
        Host.Run(0.5f);
        Assert.InRange(GroundX("room"), -141f, -139f);
        Enter("wall_left");
        Assert.False(Shown("LeftArrow"));
        Assert.True(Shown("RightArrow"));
    }

    [Fact]
    public void SittingShowsTheSitSpriteWithTheColliderOffForThreeQuartersOfASecond()
    {
        // SIT_AVILATY is what makes the SitButton appear.
        GameVar.SIT_AVILATY = true;
        GameVar.DDANG_NAME = GameVar.GROUP_NAME = "ground_zombie";
        Play();
        Assert.True(Shown("SitButton"));
        // While the sit sprite shows, touching the boss leaves JAIL_CAUSE empty; 0.8 s later the
        // sprite is idle again and the same touch records the boss as the cause.
        Click("ui_manager", "PressSit");
        Assert.Equal("sit", Sprite("me/img"));
        Enter("boss01_z");
        Assert.Equal(string.Empty, GameVar.JAIL_CAUSE);
        Host.Run(0.8f);
        Assert.Equal("idle", Sprite("me/img"));
        Enter("boss01_z");
        Assert.Equal("boss01_z", GameVar.JAIL_CAUSE);
    }

    [Fact]
    public void ShotsBreakAWallThroughItsTwoSpritesAndSaveIt()
    {
        // With GUN02 set, each Tap spawns a gun02 bullet, which is triggered against the wall by
        // hand and followed by one frame.
        GameVar.GUN01 = GameVar.GUN02 = true;
        GameVar.DDANG_NAME = GameVar.GROUP_NAME = "ground_zombie";
        Play();
        for (int shot = 1; shot <= 9; shot++)
        {
            Tap();
            GameObject bullet = Host.Find("gun02(Clone)");
            Host.Trigger(bullet, Obj("wall01_right"));
            Host.Frame(1f / 30f);
            // The wall changes sprites as damage builds: img01 is blank after shot 2, img02 shows
            // wall01 after shot 3, and img01 shows wall02 after shot 6.
            if (shot == 2) Assert.Equal("", Sprite("wall01_right/img01"));
            if (shot == 3) Assert.Equal("wall01", Sprite("wall01_right/img02"));
            if (shot == 6) Assert.Equal("wall02", Sprite("wall01_right/img01"));
        }
        // After nine hits the wall is flagged broken, moved to local y -10000, and written to the
        // save as "WALL01_BREAK\t1".
        Assert.True(GameVar.WALL01_BREAK);
        Assert.Equal(-10000f, Obj("wall01_right").transform.localPosition.y);
        Assert.Contains("WALL01_BREAK\t1", SavedFile);
        Assert.Empty(Errors);
    }

    [Fact]
    public void BulletsFlyTheWayTheCharacterFacesAndOnlyTheirTargetsTakeHits()
    {
        GameVar.GUN01 = true;
        GameVar.DDANG_NAME = GameVar.GROUP_NAME = "ground_zombie";
        Play();
        // After PressLeft the bullet's x velocity is negative, and after PressRight it is
        // positive; a bullet that hits the wall is gone within 0.3 s.
        Click("ui_manager", "PressLeft");
        Tap();
        Assert.True(Host.Find("gun01(Clone)").GetComponent<Rigidbody2D>().velocity.x < 0);
        Host.Trigger(Host.Find("gun01(Clone)"), Obj("wall01_right"));
        Host.Run(0.3f);
        Assert.Null(Host.Find("gun01(Clone)"));
        Click("ui_manager", "PressRight");
        Tap();
        Assert.True(Host.Find("gun01(Clone)").GetComponent<Rigidbody2D>().velocity.x > 0);

        // With GUN02 also set, taps fire gun02 bullets, and twelve hits set BOSS_Z and destroy
        // boss01_z.
        GameVar.GUN02 = true;
        for (int shot = 0; shot < 12; shot++)
        {
            Tap();
            Host.Trigger(Host.Find("gun02(Clone)"), Obj("boss01_z"));
            Host.Frame(1f / 30f);
        }
        Assert.True(GameVar.BOSS_Z);
        Assert.Null(Host.Find("boss01_z"));

        // Four hits leave the cave standing while MISSION12 is false; once it is set, four more
        // hits break it and hide cave01.
        for (int shot = 0; shot < 4; shot++) { Tap(); Host.Trigger(Host.Find("gun02(Clone)"), Obj("cave01")); Host.Frame(1f / 30f); }
        Assert.False(GameVar.CAVE_ENTER_BREAK);
        GameVar.MISSION12 = true;
        for (int shot = 0; shot < 4; shot++) { Tap(); Host.Trigger(Host.Find("gun02(Clone)"), Obj("cave01")); Host.Frame(1f / 30f); }
        Assert.True(GameVar.CAVE_ENTER_BREAK);
        Assert.False(Shown("cave01"));
    }

    [Fact]
    public void NightSpawnsZombiesThatDieToShotsAndDayRemovesThem()
    {
        GameVar.GUN01 = true;
        GameVar.DDANG_NAME = GameVar.GROUP_NAME = "ground_zombie";
        // An afternoon hour of 7 counts as night here: within 0.2 s the stars show and the sun
        // sprite becomes the moon.
        GameVar.pm = "오후"; GameVar.hour = 7;
        Play();
        Host.Run(0.2f);
        Assert.True(Shown("StarsObj"));
        Assert.Equal("moon", Sprite("sun_sprite"));
        GameObject zombie = null;
        // The loop keeps tapping until a zombie spawns, and each tap also fires a gun01 bullet.
        while (zombie == null) { Tap(); zombie = Host.Find("zombie(Clone)"); }
        Host.Trigger(Host.Find("gun01(Clone)"), zombie);
        // One hit leaves "200" on the zombie's energy label.
        Assert.Equal("200", zombie.transform.FindChild("energy").GetComponent<TextMesh>().text);
        // The zombie walks left at about 60 units per second; after touching wall_hongsu_left, one
        // more second brings it back within 1 unit of where it started, so it has turned around.
        float x = zombie.transform.position.x;
        Host.Run(1f);
        Assert.InRange(zombie.transform.position.x, x - 61f, x - 59f);
        Host.Trigger(zombie, Obj("wall_hongsu_left"));
        Host.Run(1f);
        Assert.InRange(zombie.transform.position.x, x - 1f, x + 1f);
        // Four more hits kill it, which raises ZOMBIE_KILL to 1 and destroys the object.
        for (int shot = 0; shot < 4; shot++) { Tap(); Host.Trigger(Host.Find("gun01(Clone)"), zombie); Host.Frame(1f / 30f); }
        Assert.Equal(1, GameVar.ZOMBIE_KILL);
        Assert.Null(Host.Find("zombie(Clone)"));

        // At night another zombie appears within 14 s, and switching to a morning hour of 6
        // removes it and hides the stars within 0.2 s.
        Host.Run(14f);
        Assert.NotNull(Host.Find("zombie(Clone)"));
        GameVar.pm = "오전"; GameVar.hour = 6;
        Host.Run(0.2f);
        Assert.Null(Host.Find("zombie(Clone)"));
        Assert.False(Shown("StarsObj"));
    }

    [Fact]
    public void ClockTurnsAMinuteEveryPointFifteenSecondsAndFlipsAtTwelve()
    {
        GameVar.DDANG_NAME = GameVar.GROUP_NAME = "ground_zombie";
        // Play already advances the clock one minute, so 11:58 is shown as 11:59, and each further
        // 0.15 s adds a minute.
        GameVar.hour = 11; GameVar.min = 58;
        Play();
        Assert.Equal("11시59분", Text("time_txt"));
        // Reaching 12:00 switches the pm text to the afternoon value.
        Host.Run(0.15f);
        Assert.Equal("12시00분", Text("time_txt"));
        Assert.Equal("오후", Text("pm_txt"));
        // From 12:59 the next minute wraps the hour to 1 rather than 13, and the pm value stays
        // afternoon.
        GameVar.min = 59;
        Host.Run(0.15f);
        Host.Frame(1f / 30f);
        Assert.Equal("1시00분", Text("time_txt"));
        Assert.Equal("오후", GameVar.pm);

        // With GITBAL set, twenty seconds at a night hour spawn no zombie.
        GameVar.GITBAL = true; GameVar.hour = 7;
        Host.Run(20f);
        Assert.Null(Host.Find("zombie(Clone)"));
    }

    [Fact]
    public void DeathSendsThePlayerToJailAndTheFeeBuysTheWayBack()
    {
        GameVar.DDANG_NAME = GameVar.GROUP_NAME = "ground_zombie";
        // Touching the boss raises the death alert, and within 0.6 s the player is in jail with
        // the fee label reading "1만".
        GameVar.Money = 10000;
        Play();
        Enter("boss01_z");
        Assert.Equal("사망하였습니다!", Alert);
        Host.Run(0.6f);
        Assert.Equal("jail", GameVar.GROUP_NAME);
        Assert.True(Shown("JailButton"));
        Assert.Equal("1만", Text("JailButton/price"));
        // Paying takes the whole 10000, returns the player to the zombie world at local y 104, and
        // puts the ground at about -154.
        Click("me", "Jail_Out");
        Assert.Equal(0, GameVar.Money);
        Assert.Equal("부활하였습니다!", Alert);
        Assert.False(Shown("JailButton"));
        Assert.Equal("ground_zombie", GameVar.GROUP_NAME);
        Assert.Equal(104f, Obj("me").transform.localPosition.y);
        Assert.InRange(GroundX("ground_zombie"), -155f, -154f);

        // A second death with no money left makes Jail_Out show the no-money alert and keeps the
        // player in jail.
        Enter("boss01_z");
        Host.Run(0.6f);
        Obj("MomentMessagePop").SetActive(false);
        Click("me", "Jail_Out");
        Assert.Equal("돈이 없는데요??", Alert);
        Assert.Equal("jail", GameVar.GROUP_NAME);
    }

    [Fact]
    public void EachHazardSetsItsCauseAndJailOutReturnsNearIt()
    {
        // Each row lists the start ground, the hazard entered, the expected cause, the return
        // ground, the character's local y and the ground x after Jail_Out.
        string[][] cases =
        {
            new[] { "ground_zombie", "jallanix03_z", "jallanix_z", "ground_zombie", "104", "-6676" },
            new[] { "ground_zombie", "sea_z", "sea_z", "ground_zombie", "310", "-154.3" },
            new[] { "ground_portal", "jallanix01_p", "jallanix_p", "ground_portal", "5471", "-1159.7" },
            new[] { "ground_water", "cross", "cross", "ground_water", "14187", "-4413.3" },
        };
        foreach (string[] c in cases)
        {
            Restart();
            GameVar.DDANG_NAME = GameVar.GROUP_NAME = c[0];
            GameVar.Money = 10000;
            Play();
            Enter(c[1]);
            Host.Run(1f);
            Assert.Equal(c[2], GameVar.JAIL_CAUSE);
            Assert.Equal("jail", GameVar.GROUP_NAME);
            Click("me", "Jail_Out");
            Assert.Equal(c[3], GameVar.GROUP_NAME);
            Assert.Equal(float.Parse(c[4]), Obj("me").transform.localPosition.y);
            Assert.InRange(GroundX(c[3]), float.Parse(c[5]) - 0.1f, float.Parse(c[5]) + 0.1f);
        }
        // Each row presets a cause directly in jail and lists the ground, local y and ground x
        // that Jail_Out returns to; for example, the wrong portal leads back to ground_portal with
        // its ground at x 0.
        string[][] returns =
        {
            new[] { "zombie", "ground_zombie", "104", "-154.3" },
            new[] { "boss01_z", "ground_zombie", "104", "-154.3" },
            new[] { "wrong_portal_in_portal_world", "ground_portal", "5471", "0" },
            new[] { "wave_mon", "ground_depence", "9634", "217" },
            new[] { "eye_misile01", "ground_depence", "9327", "-1784.86" },
            new[] { "eye_misile02", "ground_depence", "9327", "-6054.875" },
            new[] { "fish", "ground_water", "12830.15", "953.5243" },
        };
        foreach (string[] c in returns)
        {
            Restart();
            GameVar.GROUP_NAME = "jail";
            GameVar.JAIL_CAUSE = c[0];
            GameVar.Money = 10000;
            Play();
            Click("me", "Jail_Out");
            Assert.Equal(c[1], GameVar.GROUP_NAME);
            Assert.Equal(float.Parse(c[2]), Obj("me").transform.localPosition.y);
            Assert.InRange(GroundX(c[1]), float.Parse(c[3]) - 0.1f, float.Parse(c[3]) + 0.1f);
        }
        Assert.Empty(Errors);
    }

    [Fact]
    public void JailFeeFollowsThePlayerLevel()
    {
        // Each pair is a level and the exact fee for it, so the first Jail_Out brings money to 0.
        // One unit less leaves the money untouched. Level 1000 and level -1 both cost 100000000.
        int[][] cases = { new[] { 9, 10000 }, new[] { 10, 20000 }, new[] { 50, 200000 }, new[] { 100, 500000 }, new[] { 699, 90000000 }, new[] { 1000, 100000000 }, new[] { -1, 100000000 } };
        foreach (int[] c in cases)
        {
            Restart();
            GameVar.GROUP_NAME = "jail";
            GameVar.JAIL_CAUSE = "unknown";
            GameVar.ME_LEVEL = c[0];
            GameVar.Money = c[1];
            Play();
            Click("me", "Jail_Out");
            Assert.Equal(0, GameVar.Money);
            Restart();
            GameVar.GROUP_NAME = "jail";
            GameVar.ME_LEVEL = c[0];
            GameVar.Money = c[1] - 1;
            Play();
            Click("me", "Jail_Out");
            Assert.Equal(c[1] - 1, GameVar.Money);
        }
    }
}

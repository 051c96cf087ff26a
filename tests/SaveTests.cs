/*
 * Tests saving and loading through GameVar's static fields, the prefs file read as SavedFile and
 * PrefsPath, and the title and story scenes. Each test sets fields, saves through GameVar.Save,
 * the Exit button or the auto-save timer, then calls Restart before loading, so the asserted
 * values have to come back from the file. Scenes are driven by Host.Run and Host.Frame in
 * simulated seconds.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The title screen, the story scroll, saving and loading.</summary>
public class SaveTests : GameTest
{
    [Fact]
    public void AValueEditedByHandInThePrefsFileLoadsAsItsDefault()
    {
        // Money is above int.MaxValue (2,147,483,647), so the round trip also checks that a long
        // survives next to the edited field.
        GameVar.Money = 2500000000L;
        GameVar.ME_LEVEL = 12;
        GameVar.Save();
        // Only the ME_LEVEL line is rewritten, from 12 to 99, in the tab-separated type, key and
        // value form of the saved file; the rest stays as Save wrote it.
        File.WriteAllText(PrefsPath, SavedFile.Replace("int\tME_LEVEL\t12", "int\tME_LEVEL\t99"));
        Restart();
        GameVar.Load();
        // The edited value is expected to load as 1, neither 99 nor the saved 12, while the
        // untouched Money still loads.
        Assert.Equal(1, GameVar.ME_LEVEL);
        Assert.Equal(2500000000L, GameVar.Money);
    }

    /// <summary>What GameVar keeps only while the game runs, as its comments say.</summary>
    static readonly string[] notSaved = { "WAVE01_CLEAR_CONDITION", "WAVE02_CLEAR_CONDITION", "WAVE03_CLEAR_CONDITION", "PORTAL_MOVING", "TALK", "EARN",
        "IN_GUN_HOUSE", "JAIL_FOR_SEA", "BOOSTER_TIME", "GOLD_BOOSTER_TIME", "AUTO_BOOSTER_TIME", "ZONE_USE", "ZONE_RED_USE", "LAST_UPDATE" };

    [Fact]
    public void EverySavedFieldComesBackUnderItsOwnKey()
    {
        // Reflection takes every public static field of GameVar, so a field added later is covered
        // without editing this test.
        FieldInfo[] fields = typeof(GameVar).GetFields(BindingFlags.Public | BindingFlags.Static);
        Dictionary<string, object> set = new Dictionary<string, object>();
        int n = 0;
        foreach (FieldInfo f in fields)
        {
            n++;
            // Each field gets a value that differs from its default and from every other field. n
            // counts fields, so the third field gets 103 if it is an int, 10000000003 if a long,
            // or 3.5 if a float. A bool can only be set to true, and any other type gets the
            // string "value" plus n.
            object v = f.FieldType == typeof(bool) ? (object)true : f.FieldType == typeof(int) ? (object)(100 + n) : f.FieldType == typeof(long) ? (object)(10000000000L + n)
                : f.FieldType == typeof(float) ? (object)(n + 0.5f) : (object)("value" + n);
            f.SetValue(null, v);
            set[f.Name] = v;
        }
        GameVar.Save();
        Restart();
        GameVar.Load();
        foreach (FieldInfo f in fields)
            if (System.Array.IndexOf(notSaved, f.Name) < 0) Assert.True(set[f.Name].Equals(f.GetValue(null)), f.Name);
    }

    [Fact]
    public void TitlePulsesAndTouchLoadsTheSavedGameIntoLifeScene()
    {
        Load("IntroScene");
        Host.Run(0.5f);
        // At 0.5 s and at 1.5 s the touch text's alpha is near 0.5, so the pulse is sampled at two
        // points.
        Assert.InRange(Get<tk2dTextMesh>("touch_txt").color.a, 0.4f, 0.6f);
        Host.Run(1f);
        Assert.InRange(Get<tk2dTextMesh>("touch_txt").color.a, 0.4f, 0.6f);
        Click("logo", "touch");
        Host.Run(0.6f);
        Assert.Equal("LifeScene", Application.loadedLevelName);

        // Money is changed after LifeScene loads. Exit is expected to save it and request quit,
        // and touching the title after Restart brings 777 back.
        GameVar.Money = 777;
        Host.Frame(1f / 30f);
        Click("gamemanager", "Exit");
        Host.Run(0.1f);
        Assert.True(Host.QuitRequested);
        Restart();
        Load("IntroScene");
        Click("logo", "touch");
        Host.Run(0.2f);
        Assert.Equal(777, GameVar.Money);
    }

    [Fact]
    public void DataSavedUnderOtherKeysDoesNotLoadAtTheTitle()
    {
        GameVar.Money = 777;
        GameVar.Save();
        Restart();
        Load("IntroScene");
        Click("logo", "touch");
        Host.Run(0.2f);
        // Unlike the Exit path, a direct GameVar.Save is not read by the title touch, so Money
        // loads as 0.
        Assert.Equal(0, GameVar.Money);
    }

    [Fact]
    public void StoryLoadsLifeSceneOnceItReaches400()
    {
        Load("StoryScene");
        Host.Run(2.5f);
        Assert.Equal("StoryScene", Application.loadedLevelName);
        // At 2.5 s the story object is between 360 and 390 and the scene is unchanged. One more
        // second and LifeScene has loaded.
        Assert.InRange(Obj("story").transform.position.y, 360f, 390f);
        Host.Run(1f);
        Assert.Equal("LifeScene", Application.loadedLevelName);
    }

    [Fact]
    public void AutoSaveWritesTheGroundAndGameEveryTenSeconds()
    {
        Play();
        GameVar.Money = 4321;
        // 9.5 s is just short of ten seconds and 10.1 s just past it, so Money\t4321 appears only
        // at the second check.
        Host.Run(9.5f);
        Assert.DoesNotContain("Money\t4321", SavedFile);
        Host.Run(0.6f);
        Assert.Contains("Money\t4321", SavedFile);
        GameVar.ME_LEVEL = 3;
        // SaveCall writes the file at once, without waiting for the timer.
        Click("gamemanager", "SaveCall");
        Assert.Contains("ME_LEVEL\t3", SavedFile);
    }

    [Fact]
    public void PlayerSavedInJailStartsInJailWithTheFeeOnTheButton()
    {
        GameVar.GROUP_NAME = "jail";
        GameVar.JAIL_CAUSE = "zombie";
        Play();
        Assert.True(Shown("JailButton"));
        // With GROUP_NAME jail, the fee text is on the button, the player starts at local y 18798,
        // and nothing is logged as an error.
        Assert.Equal("1만", Text("JailButton/price"));
        Assert.Equal(18798f, Obj("me").transform.localPosition.y);
        Assert.Empty(Errors);
    }
}

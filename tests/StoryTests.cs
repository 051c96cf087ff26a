/*
 * Story tests drive play through the GameTest helpers. Each test sets GameVar flags before Play or
 * Load, then enters triggers, clicks named handlers, taps and steps frames or seconds on Host. It
 * then asserts on which objects are shown, on popup, talk-box and alert text, and on GameVar
 * flags. Dialogues advance one confirmation per Click("GrimPop", "yes"), and each chain's flag
 * flips only on its final confirmation. Persistence is checked through SavedFile, Restart and
 * GameVar.Load.
 */
using UnityEngine;
using Xunit;

/// <summary>Notes and dialogues, the talk box, world travel.</summary>
public class StoryTests : GameTest
{
    /// <summary>
    /// Clicks "yes" on GrimPop the given number of times and returns that count, so
    /// Assert.Equal(11, Yes(11)) both advances the chain and records how many steps were taken.
    /// </summary>
    static int Yes(int times) { for (int i = 0; i < times; i++) Click("GrimPop", "yes"); return times; }

    [Fact]
    public void BoxNeedsItsKeyThenOpensToAPaperWhoseNoteSetsItsFlag()
    {
        // The chained assignment puts both the ground and the group on the zombie world, so Play
        // starts there.
        GameVar.DDANG_NAME = GameVar.GROUP_NAME = "ground_zombie";
        GameVar.MISSION01 = true;
        Play();
        Assert.True(Shown("box01"));
        Assert.False(Shown("paper01"));
        // While KEY01 is false, entering the box leaves it shown and only raises the alert; once
        // the key is set, the same entry hides the box and reveals the paper.
        Enter("box01");
        Assert.Equal("첫번째 열쇠가 없습니다! 열쇠를 제작하세요", Alert);
        GameVar.KEY01 = true;
        Enter("box01");
        Assert.False(Shown("box01"));
        Assert.True(Shown("paper01"));
        Click("ground_zombie", "paper01");
        // One 30 fps frame is stepped before the popup, its Back overlay and the note text are
        // checked.
        Host.Frame(1f / 30f);
        Assert.True(Shown("GrimPop"));
        Assert.True(Shown("Back"));
        Assert.StartsWith("-쪽지-\n\n당신은 겁도없이", Text("GrimPop/expl_txt"));
        Assert.Equal("none", Get<UnityEngine.UI.Image>("GrimPop/img").sprite.name);
        // A note takes one confirmation, which sets its read flag and hides the paper, the popup
        // and Back together.
        Click("GrimPop", "yes");
        Assert.True(GameVar.PAPER_ZOMBIE01_READ);
        Assert.False(Shown("paper01"));
        Assert.False(Shown("GrimPop"));
        Assert.False(Shown("Back"));
    }

    [Fact]
    public void EachDialogueChainEndsOnItsFlag()
    {
        GameVar.DDANG_NAME = GameVar.GROUP_NAME = "ground_zombie";
        Play();
        Enter("girl");
        Host.Frame(1f / 30f);
        // The girl's chain takes twelve confirmations: after eleven the meeting flag is still
        // false, and the twelfth sets it and closes the popup.
        Assert.Equal(11, Yes(11));
        Assert.False(GameVar.MEET_CAVE_IN_GIRL);
        Yes(1);
        Assert.True(GameVar.MEET_CAVE_IN_GIRL);
        Assert.False(Shown("GrimPop"));
        Enter("master01");
        Yes(9);
        Assert.True(GameVar.MEET_ZOMBIE_MASTER);

        // This paper needs three confirmations, and both the read flag and DEPENCE_WAVE_ING become
        // true only on the third.
        Click("ground_depence", "paper01");
        Yes(2);
        Assert.False(GameVar.DEPENCE_WAVE_ING);
        Yes(1);
        Assert.True(GameVar.PAPER_DEPENCE01_READ);
        Assert.True(GameVar.DEPENCE_WAVE_ING);
        Click("ground_depence", "paper02");
        Yes(4);
        Assert.True(GameVar.PAPER_DEPENCE_LAST_READ);
        Click("ground_water", "paper01");
        Yes(3);
        Assert.True(GameVar.PAPER_WATER01_READ);
        Assert.True(Shown("jamsu_point"));
        Click("ground_water", "paper02");
        Yes(3);
        Assert.True(GameVar.PAPER_WATER02_READ);
        Click("ground_portal", "paper03");
        Yes(1);
        Assert.True(GameVar.PAPER_PORTAL_READ);
        // The message popup is hidden before master_w, whose five-step chain ends with the alert
        // checked below and a closed GrimPop.
        Obj("MomentMessagePop").SetActive(false);
        Enter("master_w");
        Yes(5);
        Assert.Equal("문을열고 집으로 가자!", Alert);
        Assert.False(Shown("GrimPop"));

        // Once their flags are set, entering the girl opens no popup, and master01's popup is
        // closed by answering "no".
        Enter("girl");
        Assert.False(Shown("GrimPop"));
        Enter("master01");
        Click("GrimPop", "no");
        Assert.False(Shown("GrimPop"));
        Assert.Empty(Errors);
    }

    [Fact]
    public void FirstLaunchPlaysTheIntroThenShowsThePortalAndTheMoveButtons()
    {
        // On a first launch the Notice is up and the arrows hidden; after 0.6 s the intro has
        // started with TALK true.
        Load("LifeScene");
        Assert.True(Shown("Notice"));
        Assert.False(Shown("LeftArrow"));
        Host.Run(0.6f);
        Assert.True(GameVar.TALK);
        Assert.Equal("안녕? 오랜만이네? 너덕분에 나 정말 부자됐어~", Text("TalkBox01/txt"));
        // A tap while the box is visible leaves the line unchanged.
        Tap();
        Assert.Equal("안녕? 오랜만이네? 너덕분에 나 정말 부자됐어~", Text("TalkBox01/txt"));
        // Nine ok clicks reach the tenth line, and the tenth click hides the box, shows the room
        // portal and both arrows, and clears TALK.
        for (int i = 1; i < 10; i++) Click("gamemanager", "TalkBox01_ok");
        Assert.Equal("지금 포탈 불러내볼테니.. 한번 같이 들어가볼래?", Text("TalkBox01/txt"));
        Assert.False(Shown("portal_room"));
        Click("gamemanager", "TalkBox01_ok");
        Assert.False(Shown("TalkBox01"));
        Assert.True(Shown("portal_room"));
        Assert.True(Shown("LeftArrow") && Shown("RightArrow"));
        Assert.False(GameVar.TALK);

        // On a second launch neither the intro nor the Notice comes back, and the portal is shown
        // at once.
        Restart();
        Load("LifeScene");
        Host.Run(1f);
        Assert.False(Shown("TalkBox01"));
        Assert.True(Shown("portal_room"));
        Assert.False(Shown("Notice"));
    }

    [Fact]
    public void ATouchAdvancesTheTalkOnlyWhileTheBoxIsHidden()
    {
        Load("LifeScene");
        Host.Run(0.6f);
        // With the box hidden, a tap reopens it on the next line of the talk.
        Obj("TalkBox01").SetActive(false);
        Tap();
        Assert.True(Shown("TalkBox01"));
        Assert.Equal("건물주도 됐고.. 우주 화성도 가보고..사업해서 사장님도 돼고..", Text("TalkBox01/txt"));
    }

    [Fact]
    public void RoomPortalLeadsToTheZombieWorldWhoseFirstVisitHasItsTalk()
    {
        Play();
        Enter("portal_room");
        // The travel takes between 4 and 4.6 s: PORTAL_MOVING is still true in the room at 4 s,
        // and by 4.6 s the player is in the zombie world with CLOTH_STATE set to "nude".
        Host.Run(4f);
        Assert.True(GameVar.PORTAL_MOVING);
        Assert.Equal("room", GameVar.GROUP_NAME);
        Host.Run(0.6f);
        Assert.False(GameVar.PORTAL_MOVING);
        Assert.Equal("ground_zombie", GameVar.GROUP_NAME);
        Assert.Equal("nude", GameVar.CLOTH_STATE);
        Host.Run(0.5f);
        Assert.Equal("헉! 여긴 어디지?? 뭐야 이곳은....", Text("TalkBox01/txt"));
        for (int i = 0; i < 4; i++) Click("gamemanager", "TalkBox01_ok");
        Assert.False(Shown("TalkBox01"));

        // A second trip in "base" clothes keeps that state, and the first-visit talk does not play
        // again.
        GameVar.CLOTH_STATE = "base";
        Enter("portal_room");
        Host.Run(5.5f);
        Assert.Equal("base", GameVar.CLOTH_STATE);
        Assert.False(Shown("TalkBox01"));
    }

    [Fact]
    public void EachPortalLeadsToItsWorldAndTheWrongOneToJail()
    {
        GameVar.MISSION21 = true;
        Play();
        Enter("portal_master");
        Host.Run(4.6f);
        Assert.Equal("ground_portal", GameVar.GROUP_NAME);
        // The third argument picks the portal: "1" raises the jail-portal alert and sets its
        // cause, and "3" leads to ground_depence.
        Click("me", "portal", "1");
        Assert.Equal("감옥포탈을 골랐습니다!", Alert);
        Host.Run(0.6f);
        Assert.Equal("jail", GameVar.GROUP_NAME);
        Assert.Equal("wrong_portal_in_portal_world", GameVar.JAIL_CAUSE);
        Click("me", "portal", "3");
        Host.Run(4.6f);
        Assert.Equal("ground_depence", GameVar.GROUP_NAME);
        Enter("portal_depence");
        Host.Run(4.6f);
        Assert.Equal("ground_water", GameVar.GROUP_NAME);
        // portal_home sets GAME_END and hides the room portal at once; after arrival the save
        // holds a tab-separated "GAME_END\t1".
        Enter("portal_home");
        Assert.True(GameVar.GAME_END);
        Assert.False(Shown("portal_room"));
        Host.Run(4.6f);
        Assert.Equal("ground_home", GameVar.GROUP_NAME);
        Assert.Contains("GAME_END\t1", SavedFile);
        Host.Run(0.5f);
        Assert.Equal("ㅜㅜ 드디어!!! 집에 왔다.. 여기 집맞지? ㅜㅜ 엉엉엉..", Text("TalkBox01/txt"));
        Assert.Empty(Errors);

        // Exit requests quit after a second, and a restart that reloads GameVar lets one second of
        // PressRight move the room ground 250 to 290 units left.
        Click("gamemanager", "Exit");
        Host.Run(1f);
        Assert.True(Host.QuitRequested);
        Restart();
        GameVar.Load();
        Play();
        float x = Obj("room").transform.position.x;
        Click("ui_manager", "PressRight");
        Host.Run(1f);
        Assert.InRange(Obj("room").transform.position.x, x - 290f, x - 250f);
        Assert.Empty(Errors);
    }
}

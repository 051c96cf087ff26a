/*
 * Tests the crafting scroll, the ability shop and the mission list. Each test sets GameVar flags
 * and Money before Play, clicks numbered buttons, and checks flags, Money, labels, alerts and the
 * objects each unlock shows. OpenCrafting opens the crafting menu and advances one frame before
 * labels are read. Between refused clicks MomentMessagePop is hidden, so each Alert is read for
 * its own click.
 */
using UnityEngine;
using Xunit;

/// <summary>Crafting, the ability shop and the missions.</summary>
public class ShopTests : GameTest
{
    static void OpenCrafting() { Click("touch_manager", "main_ui", "2"); Host.Frame(1f / 30f); }

    [Fact]
    public void CraftingFollowsTheChainTakesThePriceAndSaves()
    {
        // Money is exactly btn01's price of 1000, so buying it leaves 0 and the next item is
        // refused for lack of money.
        GameVar.Money = 1000;
        Play();
        OpenCrafting();
        Assert.Equal("1000원", Text("BomulScroll/button_txt01"));
        // btn02 before btn01 is refused, because items are made in order.
        Click("BomulScroll", "btn02");
        Assert.Equal("차례로 제작하세요!", Alert);
        Click("BomulScroll", "btn01");
        Assert.True(GameVar.BASE_T);
        Assert.Equal(0, GameVar.Money);
        Assert.Equal("구매완료", Text("BomulScroll/button_txt01"));
        Assert.Contains("BASE_T\t1", SavedFile);
        Obj("MomentMessagePop").SetActive(false);
        Click("BomulScroll", "btn02");
        Assert.Equal("돈이 없어요!", Alert);
        Assert.False(GameVar.KEY01);
    }

    [Fact]
    public void CraftedItemsChangeTheWorld()
    {
        // Earlier items are marked as owned so that later buttons can be bought. GUN01 and GITBAL
        // are cleared just before their own buttons so those items are made again and their
        // effects can be checked.
        GameVar.KEY01 = GameVar.GUN01 = GameVar.GITBAL = GameVar.KEY03 = GameVar.DRILL = GameVar.HELMET = true;
        GameVar.MISSION04 = true;
        GameVar.DDANG_NAME = GameVar.GROUP_NAME = "ground_depence";
        GameVar.Money = 100000000000L;
        Play();
        OpenCrafting();
        Click("BomulScroll", "btn03");
        Assert.True(Shown("house"));
        GameVar.GUN01 = false;
        Click("BomulScroll", "btn04");
        Assert.True(Obj("me/img/gun01").activeSelf);
        GameVar.GITBAL = false;
        Click("BomulScroll", "btn05");
        Assert.True(Shown("gitbal"));
        // Making gitbal also hides portal_z.
        Assert.False(Shown("portal_z"));
        Click("BomulScroll", "btn06");
        Assert.True(Obj("me/img/gun02").activeSelf);
        Click("BomulScroll", "btn07");
        Assert.True(Shown("sheep"));
        Click("BomulScroll", "btn12");
        Assert.Equal("house02", Sprite("house_d"));
        Click("BomulScroll", "btn13");
        Assert.Equal("house03", Sprite("house_d"));
        Click("BomulScroll", "btn14");
        Assert.True(Shown("me/img/jandi"));
        Click("BomulScroll", "btn16");
        Assert.True(Shown("zone"));
        // btn18 needs MISSION23. With it set, ZONE_RED turns on and zone_red is active.
        GameVar.MISSION23 = true;
        Click("BomulScroll", "btn18");
        Assert.True(GameVar.ZONE_RED);
        Assert.True(Obj("zone_red").activeSelf);
        Assert.Empty(Errors);
    }

    [Fact]
    public void CraftingSpecialConditions()
    {
        // Every click here meets a refusal: a mission requirement for btn05, not yet buyable for
        // btn11 and btn12, IN_GUN_HOUSE for btn13, and a further mission for btn17. No flag or
        // Money changes.
        GameVar.GUN01 = GameVar.ROCKET = GameVar.KEY03 = GameVar.GUN03 = GameVar.ZONE = true;
        GameVar.Money = 100000000000L;
        Play();
        OpenCrafting();
        Click("BomulScroll", "btn05");
        Assert.Equal("미션을 더 수행하세요!", Alert);
        Obj("MomentMessagePop").SetActive(false);
        Click("BomulScroll", "btn11");
        Assert.Equal("아직 살수 없습니다!", Alert);
        Obj("MomentMessagePop").SetActive(false);
        Click("BomulScroll", "btn12");
        Assert.Equal("아직 살수 없습니다!", Alert);
        Obj("MomentMessagePop").SetActive(false);
        GameVar.IN_GUN_HOUSE = true;
        Click("BomulScroll", "btn13");
        Assert.Equal("총에서 하차해야 제작할수 있습니다!", Alert);
        Obj("MomentMessagePop").SetActive(false);
        Click("BomulScroll", "btn17");
        Assert.Equal("미션을 더 수행하고 제작하세요!", Alert);
        Assert.False(GameVar.GITBAL || GameVar.GUN04 || GameVar.HELMET);
        Assert.Equal(100000000000L, GameVar.Money);
        // With DDANG_NAME set to ground_portal and KEY03 cleared, btn11 is allowed and sets KEY03.
        GameVar.DDANG_NAME = "ground_portal";
        GameVar.KEY03 = false;
        Click("BomulScroll", "btn11");
        Assert.True(GameVar.KEY03);
    }

    [Fact]
    public void AbilityShopDevelopsSitAndSwimAndListsTheSuits()
    {
        GameVar.Money = 2000000000L;
        Play();
        // SitButton stays hidden until GroundScroll's btn01 develops SIT_AVILATY for
        // 2,000,000,000. That also shows the button and alerts.
        Assert.False(Shown("SitButton"));
        OpenCrafting();
        Click("WasteObj", "btn01");
        Host.Frame(1f / 30f);
        Assert.Equal("20억원", Text("GroundScroll/button_txt01"));
        Click("GroundScroll", "btn01");
        Assert.True(GameVar.SIT_AVILATY);
        Assert.Equal("개발완료", Text("GroundScroll/button_txt01"));
        Assert.True(Shown("SitButton"));
        Assert.Equal("앉기능력 개발완료!", Alert);
        // With LAST_UPDATE false, btn02 is refused. Once it is true, btn02 develops SWIM_AVILATY
        // for the whole 8,500,000,000, leaving Money at 0.
        GameVar.LAST_UPDATE = false;
        GameVar.Money = 8500000000L;
        Click("GroundScroll", "btn02");
        Assert.Equal("아직 기능을 구매할수 없습니다.", Alert);
        GameVar.LAST_UPDATE = true;
        Click("GroundScroll", "btn02");
        Assert.True(GameVar.SWIM_AVILATY);
        Assert.Equal(0, GameVar.Money);
        Click("WasteObj", "btn02");
        // JewarlyScroll shows its prices in the same short unit form as the labels above.
        Assert.Equal("7조", Text("JewarlyScroll/price_txt01"));
        Assert.Equal("5000억", Text("JewarlyScroll/price_txt02"));
    }

    [Fact]
    public void MissionsClaimRefuseAndUnlockTheNext()
    {
        Play();
        Click("touch_manager", "button_mission");
        Host.Frame(1f / 30f);
        Assert.Equal("다음미션보기", Text("MissionPop/button_txt01"));
        // Before the first mission is met, btn01 only alerts and btn02 does not claim MISSION02,
        // and lock02 stays shown.
        Assert.True(Shown("lock02"));
        Click("MissionPop", "btn01");
        Assert.Equal("현재 미션을 아직 완료하지 못했어요.", Alert);
        Click("MissionPop", "btn02");
        Assert.False(GameVar.MISSION02);
        Obj("MomentMessagePop").SetActive(false);
        // With BASE_T set, btn01 claims MISSION01. The second slot is then unlocked: lock02
        // hidden, its image set to box_level, box01 shown. The mission is also saved.
        GameVar.BASE_T = true;
        Click("MissionPop", "btn01");
        Assert.True(GameVar.MISSION01);
        Assert.Equal("미션 클리어!", Alert);
        Assert.Equal("미션완료", Text("MissionPop/button_txt01"));
        Assert.False(Shown("lock02"));
        Assert.Equal("box_level", Get<UnityEngine.UI.Image>("MissionPop/M02_Image").sprite.name);
        Assert.True(Shown("box01"));
        Assert.Contains("MISSION01\t1", SavedFile);
    }

    [Fact]
    public void MissionsSevenAndElevenGiveAGoldBooster()
    {
        // Each mission's previous mission and its own condition are set, so btn07 and btn11 both
        // claim. Each adds one gold booster, 1 to 2 to 3, and the label follows.
        GameVar.MISSION06 = true; GameVar.WALL01_BREAK = true;
        GameVar.MISSION10 = true; GameVar.HONGSU_ESCAPE = true;
        Play();
        Click("touch_manager", "button_mission");
        Host.Frame(1f / 30f);
        Click("MissionPop", "btn07");
        Assert.Equal(2, GameVar.GOLD_ITEM);
        Assert.Equal("X 2", Text("ItemNumTextG"));
        Click("MissionPop", "btn11");
        Assert.Equal(3, GameVar.GOLD_ITEM);
        Assert.True(GameVar.MISSION07 && GameVar.MISSION11);
    }
}

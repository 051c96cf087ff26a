/*
 * Checks earning and spending money in LifeScene: taps in the money farm, the three booster kinds,
 * helpers' pay each second, and the upgrade and gift shops. Results are read from GameVar, the
 * scene's texts and the alert after Play loads the scene. Tests without a world set use GameVar's
 * starting one, and booster tests lean on its starting counts: one use of ITEM or AUTO_ITEM leaves
 * 2, so each starts at 3. The player starts at level 1, where a tap earns 4 and the next level
 * costs 200.
 */
using UnityEngine;
using Xunit;

/// <summary>The money farm, boosters, helpers' income, the upgrade and gift shops.</summary>
public class MoneyTests : GameTest
{
    [Fact]
    public void FarmTapEarnsSpawnsACoinAndTextAndLeavesToTheLastWorld()
    {
        GameVar.DDANG_NAME = GameVar.GROUP_NAME = "ground_zombie";
        Play();
        Click("me", "EarnMode");
        Assert.True(GameVar.EARN);
        Tap();
        Assert.Equal(4, GameVar.Money);
        Assert.Equal(1, Count("coin(Clone)"));
        // A tap at level 1 earns 4, drops one coin and floats "+4".
        Assert.Equal("+4", Text("uptext(Clone)"));
        Host.Frame(1f / 30f);
        // The money label catches up one frame later.
        Assert.Equal("4원", Text("money_txt"));
        Click("me", "EarnMode_Out");
        Assert.False(GameVar.EARN);
        // Leaving the farm puts the player back at height 104.
        Assert.Equal(104f, Obj("me").transform.localPosition.y);
        Assert.Empty(Errors);
    }

    [Fact]
    public void FarmEntryIsRefusedWhileRidingDivingRisingOrSwimming()
    {
        GameVar.ROCKET = true;
        GameVar.HELMET = true;
        Play();
        Enter("rocket_luncher");
        Click("me", "EarnMode");
        Assert.Equal("로켓이동중에는 돈농장을 갈수 없습니다!", Alert);
        // Each Restart clears the previous case, so only that case's flags hold when the farm is
        // asked for.
        Restart(); GameVar.ON_SHEEP = true; Play();
        Click("me", "EarnMode");
        Assert.Equal("배 승선중에는 돈농장을 갈수 없습니다!", Alert);
        Restart(); GameVar.IN_GUN_HOUSE = true; Play();
        Click("me", "EarnMode");
        Assert.Equal("총에서 하차해야 돈농장에 갈수 있습니다!", Alert);
        Restart(); GameVar.HELMET = true; Play();
        Click("me", "LunchJamsu");
        Click("me", "EarnMode");
        Assert.Equal("잠수중에는 돈농장을 갈수 없습니다!", Alert);
        Restart(); Play();
        Click("me", "LunchUp");
        Click("me", "EarnMode");
        Assert.Equal("올라가는중에는 돈농장을 갈수 없습니다!", Alert);
        Restart(); GameVar.ON_SWIM = true; Play();
        Click("me", "EarnMode");
        Assert.Equal("수영중에는 돈농장을 갈수 없습니다!", Alert);
        Assert.False(GameVar.EARN);
    }

    [Fact]
    public void TapEarningsJumpAtTheLevelTiers()
    {
        // The per-level pay jumps at the tiers: 9 × 4 = 36, 10 × 6 = 60, 29 × 6 = 174, 30 × 7 =
        // 210, 499 × 15 = 7485 and 500 × 20 = 10000.
        int[][] cases = { new[] { 9, 36 }, new[] { 10, 60 }, new[] { 29, 174 }, new[] { 30, 210 }, new[] { 499, 7485 }, new[] { 500, 10000 } };
        foreach (int[] c in cases)
        {
            GameVar.ME_LEVEL = c[0];
            Assert.Equal(c[1], GameVar.total_me_earn_amount);
        }
    }

    [Fact]
    public void BoosterMultipliesTapsForTenSecondsAndBlocksLeaving()
    {
        Play();
        Click("me", "EarnMode");
        Click("me", "booster");
        Assert.Equal(2, GameVar.ITEM);
        Assert.Equal("10", Text("CounterText"));
        Tap();
        // The booster makes a tap pay 10 × 4 = 40 and blocks leaving the farm until its ten
        // seconds run out.
        Assert.Equal(40, GameVar.Money);
        Click("me", "EarnMode_Out");
        Assert.Equal("부스터 사용중에는 나갈수 없습니다!", Alert);
        Assert.True(GameVar.EARN);
        Host.Run(10.1f);
        Assert.Equal("0", Text("CounterText"));
        Assert.False(GameVar.BOOSTER_TIME);
        Tap();
        Assert.Equal(44, GameVar.Money);

        Click("me", "booster_gold");
        Tap();
        // The gold booster makes a tap pay 100 × 4 = 400.
        Assert.Equal(444, GameVar.Money);
        Click("me", "booster");
        // A plain booster is refused while the gold one runs, so ITEM stays at 2.
        Assert.Equal(2, GameVar.ITEM);
    }

    [Fact]
    public void AutoTouchEarnsTwentyTapsASecondForTwentySeconds()
    {
        Play();
        Click("me", "EarnMode");
        Click("me", "booster_auto");
        Assert.Equal(2, GameVar.AUTO_ITEM);
        Host.Run(1f);
        // At 20 taps a second of 4 each, one second earns about 80.
        Assert.InRange(GameVar.Money, 19 * 4, 21 * 4);
        Host.Run(19.5f);
        Assert.False(GameVar.AUTO_BOOSTER_TIME);
        long after = GameVar.Money;
        // The auto touch ends by 20.5 s, near 400 taps or 1600, and earns nothing afterwards.
        Assert.InRange(after, 399 * 4, 401 * 4);
        Host.Run(1f);
        Assert.Equal(after, GameVar.Money);
    }

    [Fact]
    public void BoostersWithNoneLeftSayEach()
    {
        GameVar.ITEM = 0; GameVar.GOLD_ITEM = 0; GameVar.AUTO_ITEM = 0;
        Play();
        Click("me", "EarnMode");
        Click("me", "booster");
        Assert.Equal("부스터가 없습니다.", Alert);
        Click("me", "booster_auto");
        Assert.Equal("오토터치가 없습니다.", Alert);
        Obj("MomentMessagePop").SetActive(false);
        Click("touch_manager", "booster_gold");
        Assert.Equal("부스터가 없습니다.", Alert);
        Assert.False(GameVar.GOLD_BOOSTER_TIME);

        Restart(); Play();
        Click("touch_manager", "booster_gold");
        Click("touch_manager", "booster");
        // The gold booster also starts from touch_manager outside the farm, and a plain one is
        // then refused, leaving ITEM at 3.
        Assert.True(GameVar.GOLD_BOOSTER_TIME);
        Assert.False(GameVar.BOOSTER_TIME);
        Assert.Equal(3, GameVar.ITEM);
    }

    [Fact]
    public void HelpersPayEverySecondWithTheGiftBonuses()
    {
        GameVar.RED_LEVEL = 1; GameVar.total_red_earn_amount = 7;
        GameVar.ORANGE_LEVEL = 1; GameVar.total_orange_earn_amount = 50; GameVar.ORANGE_GIFT_HAT = true;
        GameVar.YELLO_LEVEL = 1; GameVar.total_yello_earn_amount = 50; GameVar.YELLO_GIFT_HAT = true; GameVar.YELLO_GIFT_JUNJANG = true;
        GameVar.GREEN_LEVEL = 1; GameVar.total_green_earn_amount = 50; GameVar.GREEN_GIFT_JUNJANG = true;
        GameVar.total_blue_earn_amount = 1000;
        Play();
        Host.Run(1f);
        // Red pays its 7, orange's hat lifts 50 to 65, yellow's hat and junjang lift 50 to 84,
        // green's junjang alone leaves 50, and blue, with no level set, pays nothing.
        Assert.Equal(7 + 65 + 84 + 50, GameVar.Money);
        Assert.Contains(Host.FindAll("uptext(Clone)"), g => g.GetComponent<TextMesh>().text == "+65");
        Host.Run(1f);
        Assert.Equal(2 * (7 + 65 + 84 + 50), GameVar.Money);

        Restart();
        GameVar.RED_LEVEL = 1; GameVar.total_red_earn_amount = 7; GameVar.RED_GIFT_HAT = true;
        Play();
        Host.Run(1f);
        // The red hat lifts 7 to 9.
        Assert.Equal(9, GameVar.Money);
    }

    [Fact]
    public void UpgradeShopLevelsThePlayerAndSummonsTheFirstHelper()
    {
        GameVar.Money = 200;
        Play();
        Click("touch_manager", "upgrade");
        Click("UpgradeScroll", "button00");
        Assert.Equal(2, GameVar.ME_LEVEL);
        // The 200 held is exactly the level 1 price, so nothing is left and level 2 costs 300.
        Assert.Equal(0, GameVar.Money);
        Assert.Equal("300", Text("BuyButton00/price"));
        Click("UpgradeScroll", "button00");
        Assert.Equal("돈이 없어요!", Alert);

        Restart();
        GameVar.ME_LEVEL = 15; GameVar.Money = 100000;
        Play();
        Click("touch_manager", "upgrade");
        Host.Frame(1f / 30f);
        Assert.False(Shown("Lock01"));
        Assert.True(Shown("Lock02"));
        // At level 15 only the first helper is unlocked, costing 70,000; the locked orange button
        // does nothing.
        Assert.Equal("70,000", Text("BuyButton01/price"));
        Click("UpgradeScroll", "button02");
        Assert.Equal(0, GameVar.ORANGE_LEVEL);
        Click("UpgradeScroll", "button01");
        Assert.Equal(1, GameVar.RED_LEVEL);
        Assert.Equal("분신술 성공!", Alert);
        // Summoning red gives it 50 a second and shows it.
        Assert.Equal(50, GameVar.total_red_earn_amount);
        Assert.True(Shown("character01"));
        Assert.Empty(Errors);
    }

    [Fact]
    public void PlayerLevelPricesFollowTheirTiers()
    {
        int[][] cases = { new[] { 1, 200 }, new[] { 9, 1000 }, new[] { 10, 5100 }, new[] { 50, 250100 } };
        foreach (int[] c in cases)
        {
            Restart();
            GameVar.ME_LEVEL = c[0];
            Play();
            Click("touch_manager", "upgrade");
            Host.Frame(1f / 30f);
            // Prices rise 100 a level below 10 (1 gives 200, 9 gives 1000), 500 a level from 10
            // (5100), 5000 a level by 50 (250100), formatted with commas under the invariant
            // culture.
            Assert.Equal(c[1].ToString("n0"), Text("BuyButton00/price"));
        }
    }

    [Fact]
    public void GiftShopNeedsTheSpiritThenMoneyAndGivesOnce()
    {
        GameVar.Money = 5000000;
        Play();
        Click("touch_manager", "gettem");
        Host.Frame(1f / 30f);
        Click("GettemScroll", "button01");
        // A gift needs its helper summoned first.
        Assert.Equal("빨간영혼을 먼저 소환하세요!", Alert);
        GameVar.RED_LEVEL = 1;
        Click("GettemScroll", "button02");
        // Even 5,000,000 does not buy the second gift.
        Assert.Equal("돈이 없어요!", Alert);
        Click("GettemScroll", "button01");
        Assert.True(GameVar.RED_GIFT_HAT);
        // The red hat costs exactly 5,000,000 and its button then reads as given.
        Assert.Equal(0, GameVar.Money);
        Assert.True(Shown("character01/hat") || Obj("character01/hat").activeSelf);
        Assert.Equal("선물완료", Text("price01_txt"));
        GameVar.Money = 5000000;
        Click("GettemScroll", "button01");
        // A second click on a given gift takes no money.
        Assert.Equal(5000000, GameVar.Money);
    }
}

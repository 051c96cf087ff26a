/*
 * Tests purchases, rewarded videos, offerwall rewards, coupons, share rewards and leaderboard
 * reports against stubs that the tests set up. A purchase pays when
 * AndroidJavaObject.PayNextPurchase is set just before it. Videos depend on each network's HasAd,
 * and offerwall rewards are queued in IgaworksUnityPluginAOS.PendingRewards. Results are read from
 * GameVar, the Alert text, Host.Log lines such as showToast, OpenURL and ReportScore, and
 * SavedFile.
 */
using IgaworksUnityAOS;
using UnityEngine;
using Xunit;

/// <summary>Purchases, rewarded videos, offerwalls and coupons, share rewards, the leaderboard.</summary>
public class ServiceTests : GameTest
{
    /// <summary>
    /// Opens the item menu, whose ItemScroll holds the purchase, video and reward buttons.
    /// </summary>
    static void OpenShop() { Click("touch_manager", "item"); }

    [Fact]
    public void UnpaidPurchaseGrantsNothingAndAPaidOneGrantsItsProduct()
    {
        Play();
        // Without PayNextPurchase, the no-ads purchase is recorded as cancelled for product_03 and
        // NO_ADS stays false.
        Click("ui_manager", "no_ads");
        Assert.False(GameVar.NO_ADS);
        Assert.True(Get<AndroidManager>("AndroidManager").purchaseCancel);
        Assert.Equal("product_03", Get<AndroidManager>("AndroidManager").purchaseCancelItemID);

        // With payment set, the NoAdsPop button grants NO_ADS, shows a toast and saves the flag as
        // 1.
        AndroidJavaObject.PayNextPurchase = true;
        Click("NoAdsPop", "SetActive", "true");
        Click("NoAdsPop", "btn");
        Assert.True(GameVar.NO_ADS);
        Assert.Contains("showToast 광고 제거 완료!", Host.Log);
        Assert.Contains("NO_ADS\t1", SavedFile);
    }

    [Fact]
    public void EachPaidProductGrantsWhatItSays()
    {
        Play();
        OpenShop();
        string[] buttons = { "buy00", "buy01", "buy02", "buy03" };
        // PayNextPurchase is set before each of the four buys. AUTO_ITEM starts at 3 and gains 50
        // from buy00 and 50 from the package. GOLD_ITEM starts at 1 and gains 20 and 20.
        foreach (string b in buttons) { AndroidJavaObject.PayNextPurchase = true; Click("ItemScroll", b); }
        Assert.Equal(3 + 50 + 50, GameVar.AUTO_ITEM);
        Assert.Equal(1 + 20 + 20, GameVar.GOLD_ITEM);
        Assert.Equal(2000000000L, GameVar.Money);
        Assert.True(GameVar.NO_ADS);
        foreach (string toast in new[] { "오토터치 50개 구매완료!", "골드부스터 20개 구매완료!", "10억 입금완료!", "패키지 구매완료!" })
            Assert.Contains("showToast " + toast, Host.Log);
        // The count label changes at once, but AUTO_ITEM\t103 is in the file only after a frame.
        Assert.Equal("X 103", Text("ItemNumTextA"));
        Host.Frame(1f / 30f);
        Assert.Contains("AUTO_ITEM\t103", SavedFile);
        // buy00 without setting PayNextPurchase again leaves AUTO_ITEM at 103.
        Click("ItemScroll", "buy00");
        Assert.Equal(103, GameVar.AUTO_ITEM);
    }

    [Fact]
    public void RewardedVideosPayTheirNetworksReward()
    {
        Play();
        OpenShop();
        // channel03 pays one auto item, 3 to 4. After a trip to the title and back it pays again,
        // to 5.
        Click("ItemScroll", "channel03");
        Assert.Equal(4, GameVar.AUTO_ITEM);
        Click("gamemanager", "MainGo");
        Host.Run(0.1f);
        Click("logo", "touch");
        Host.Run(1f);
        OpenShop();
        Click("ItemScroll", "channel03");
        Assert.Equal(5, GameVar.AUTO_ITEM);
        Assert.Equal("오토터치 1개 획득", Alert);
        // channel01 and channel02 each add one ITEM, 3 to 4 to 5. After a frame
        // REFUND_MOVIE_SEE_NUM reads 4.
        Click("ItemScroll", "channel01");
        Assert.Equal(4, GameVar.ITEM);
        Assert.Equal("부스터 1개 획득", Alert);
        Click("ItemScroll", "channel02");
        Host.Frame(1f / 30f);
        Assert.Equal(5, GameVar.ITEM);
        Assert.Equal(4, GameVar.REFUND_MOVIE_SEE_NUM);
        Assert.Empty(Errors);

        // With no network reporting an ad, each channel alerts the loading message and pays
        // nothing. The popup is hidden before each click so that Alert shows that click's message.
        UnityEngine.Advertisements.Advertisement.HasAd = false;
        ADCAdManager.HasAd = false;
        Vungle.HasAd = false;
        foreach (string channel in new[] { "channel01", "channel02", "channel03" })
        {
            Obj("MomentMessagePop").SetActive(false);
            Click("ItemScroll", channel);
            Assert.Equal("로딩중입니다. 5초후 다시 시도하세요.", Alert);
        }
        Host.Frame(1f / 30f);
        Assert.Equal(5, GameVar.ITEM);
        Assert.Equal(4, GameVar.REFUND_MOVIE_SEE_NUM);
    }

    [Fact]
    public void OfferwallCreditsEachRewardKeyOnceAndAValidCouponGivesThreeGoldBoosters()
    {
        Play();
        OpenShop();
        // The same reward is queued twice. Only the first credits 5 gold boosters, 1 to 6.
        IgaworksUnityPluginAOS.PendingRewards.Add(new[] { "campaign", "install", "5", "cv", "reward-1" });
        Click("ItemScroll", "install");
        Assert.Equal(6, GameVar.GOLD_ITEM);
        Assert.Equal("골드 부스터 5개 획득", Alert);
        IgaworksUnityPluginAOS.PendingRewards.Add(new[] { "campaign", "install", "5", "cv", "reward-1" });
        Click("ItemScroll", "install");
        Assert.Equal(6, GameVar.GOLD_ITEM);

        // With no ValidCoupon, cupon adds nothing. Once it is set, cupon adds 3, 6 to 9, and saves
        // the count.
        Click("ui_manager", "cupon");
        Assert.Equal(6, GameVar.GOLD_ITEM);
        Obj("MomentMessagePop").SetActive(false);
        IgaworksUnityPluginAOS.ValidCoupon = "COUPON";
        Click("ui_manager", "cupon");
        Assert.Equal(9, GameVar.GOLD_ITEM);
        Assert.Equal("골드부스터 3개 지급!", Alert);
        Assert.Contains("GOLD_ITEM\t9", SavedFile);
    }

    [Fact]
    public void ShareAndPageRewardsArePaidOnce()
    {
        Play();
        OpenShop();
        // commandation and facebook each add to ITEM, reaching 7, with one toast each. Repeating
        // both adds nothing and logs the second toast twice.
        Click("ItemScroll", "commandation");
        Click("ItemScroll", "facebook");
        Assert.Equal(7, GameVar.ITEM);
        Assert.Equal(2, Host.Log.Count(l => l == "showToast 지급완료! 감사합니다!"));
        Click("ItemScroll", "commandation");
        Click("ItemScroll", "facebook");
        Assert.Equal(7, GameVar.ITEM);
        Assert.Equal(2, Host.Log.Count(l => l == "showToast 이미 지급되었습니다."));
        Assert.Contains("OpenURL https://www.facebook.com/examplegamestudio/", Host.Log);
    }

    [Fact]
    public void LeaderboardReportsMoneyInHundredMillionsAndTheMovieCount()
    {
        // 2,500,000,000 is reported as 25, which is Money divided by 100,000,000.
        GameVar.Money = 2500000000L;
        GameVar.REFUND_MOVIE_SEE_NUM = 4;
        Play();
        Click("ui_manager", "Rank");
        Assert.Contains("ReportScore LEADERBOARD_ID_MONEY 25", Host.Log);
        Assert.Contains("ReportScore LEADERBOARD_ID_MOVIE 4", Host.Log);
        Assert.Contains(Host.Log, l => l.StartsWith("Leaderboard: ") && l.Contains("LEADERBOARD_ID_MONEY 25"));
    }

    [Fact]
    public void MoneyIsReportedOnlyFromOneHundredMillionToBelowTwentyOneTrillion()
    {
        // Each case pairs Money with the expected report, where -1 means none. 99,999,999 is below
        // the floor, 100,000,000 reports 1, 20,999,999,999,999 reports 209,999 with the remainder
        // dropped, and 21,000,000,000,000 reports nothing.
        long[][] cases = { new[] { 99999999L, -1 }, new[] { 100000000L, 1 }, new[] { 20999999999999L, 209999 }, new[] { 21000000000000L, -1 } };
        Play();
        foreach (long[] c in cases)
        {
            // The log is cleared so that each case finds only its own report.
            Host.Log.Clear();
            GameVar.Money = c[0];
            Click("ui_manager", "Rank");
            string line = Host.Log.FirstOrDefault(l => l.StartsWith("ReportScore LEADERBOARD_ID_MONEY"));
            Assert.Equal(c[1] < 0 ? null : "ReportScore LEADERBOARD_ID_MONEY " + c[1], line);
        }
    }
}

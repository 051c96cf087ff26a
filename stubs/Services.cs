// Stand-ins for the Android billing bridge (AndroidJavaClass/AndroidJavaObject), the Igaworks and TnkAd offerwalls and coupons,
// and sign-in and leaderboards (Social, Google Play Games). No store, server or account is reached: billing answers unpaid
// unless a test pays, offerwalls and coupons pay only what a test queued, sign-in succeeds and scores are logged.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        /// <summary>Only a test's own call sets it; it pays the next purchase and then falls back.</summary>
        public static bool PayNextPurchase;

        /// <summary>
        /// Unlike Unity's AndroidJavaObject.Call, which invokes the named Java method, this stub
        /// reaches no Java: BuyItem answers at once through Send (paid only if PayNextPurchase was
        /// set, else cancelled), isNetWorkTimeAuto answers "1", and any other call is only logged.
        /// </summary>
        public void Call(string methodName, params object[] args)
        {
            string arg = args.Length > 0 ? Convert.ToString(args[0]) : string.Empty;
            if (methodName == "BuyItem")
            {
                bool paid = PayNextPurchase;
                PayNextPurchase = false;
                Send("PurchaseResult", paid ? "ok" : "cancel");
                Send(paid ? "PurchaseOk" : "PurchaseCancel", arg);
            }
            else if (methodName == "isNetWorkTimeAuto") Send("isNetWorkTimeAuto_result", "1");
            else Debug.Log(methodName + " " + arg);
        }

        /// <summary>Unity's UnitySendMessage: a message to the object of that name.</summary>
        static void Send(string method, string value)
        {
            GameObject target = GameObject.Find("AndroidManager");
            if (target == null) Debug.LogError("UnitySendMessage: no object AndroidManager");
            else target.SendMessage(method, value);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        /// <summary>
        /// The class name is ignored here, where Unity looks up that Java class.
        /// </summary>
        public AndroidJavaClass(string className) { }
        /// <summary>
        /// The field name is ignored and a new empty T comes back, where Unity reads that static
        /// Java field.
        /// </summary>
        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject, new() { return new T(); }
    }

    public static class Social
    {
        internal static readonly List<string> scores = new List<string>();
        public static ISocialPlatform Active = new LocalPlatform();
        public static ILocalUser localUser { get { return Active.localUser; } }

        internal static void Reset() { scores.Clear(); Active = new LocalPlatform(); }

        /// <summary>
        /// Unlike Unity's Social.ReportScore, which hands the score to the active platform, this
        /// stub only logs and records it and calls back true at once.
        /// </summary>
        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Debug.Log("ReportScore " + board + " " + score);
            scores.Add(board + " " + score);
            callback(true);
        }
    }

    internal class LocalUser : ILocalUser
    {
        public bool authenticated { get; private set; }
        public void Authenticate(Action<bool> callback) { authenticated = true; callback(true); }
    }

    internal class LocalPlatform : ISocialPlatform
    {
        readonly ILocalUser user = new LocalUser();
        public ILocalUser localUser { get { return user; } }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        readonly ILocalUser user = Social.localUser;
        public ILocalUser localUser { get { return user; } }
        public static void Activate() { if (!(Social.Active is PlayGamesPlatform)) Social.Active = new PlayGamesPlatform(); }
        public void ShowLeaderboardUI() { Debug.Log("Leaderboard: " + string.Join(", ", Social.scores)); }
    }
}

namespace IgaworksUnityAOS
{
    public class IgaworksUnityPluginAOS
    {
        public delegate void onGetRewardInfo(string campaignkey, string campaignname, string quantity, string cv, string rewardkey);
        public delegate void onDidGiveRewardItemRequestResult(bool isSuccess, string rewardkey);
        public delegate void onClosedOfferwallPage();
        public delegate void onSendCouponSucceed(string msg, int itemKey, string itemName, long quantity);
        public delegate void onSendCouponFailed(string msg);

        public static onGetRewardInfo OnGetRewardInfo;
        public static onDidGiveRewardItemRequestResult OnDidGiveRewardItemRequestResult;
        public static onClosedOfferwallPage OnClosedOfferwallPage;
        public static onSendCouponSucceed OnSendCouponSucceed;
        public static onSendCouponFailed OnSendCouponFailed;

        /// <summary>Host hooks: rewards the offerwall holds for this user, and a coupon the next dialog accepts.</summary>
        public static readonly List<string[]> PendingRewards = new List<string[]>();
        public static string ValidCoupon;

        public static void InitPlugin() { Debug.Log("Igaworks InitPlugin"); }

        internal static void Reset()
        {
            PendingRewards.Clear(); ValidCoupon = null;
            OnGetRewardInfo = null; OnDidGiveRewardItemRequestResult = null; OnClosedOfferwallPage = null; OnSendCouponSucceed = null; OnSendCouponFailed = null;
        }

        public static class Common
        {
            public static void startApplication() { Debug.Log("Igaworks startApplication"); }
            public static void startSession() { Debug.Log("Igaworks startSession"); }
            public static void endSession() { Debug.Log("Igaworks endSession"); }
            public static void setUserId(string id) { Debug.Log("Igaworks setUserId " + id); }
        }

        public static class Adpopcorn
        {
            public static void setClientRewardEventListener() { }
            public static void setAdpopcornOfferwallEventListener() { }
            public static void setSensorLandscapeEnable(bool enable) { }

            public static void openOfferwall()
            {
                Debug.Log("Igaworks offerwall opened");
                if (OnClosedOfferwallPage != null) OnClosedOfferwallPage();
            }

            public static void getClientPendingRewardItems()
            {
                foreach (string[] r in PendingRewards.ToArray())
                    if (OnGetRewardInfo != null) OnGetRewardInfo(r[0], r[1], r[2], r[3], r[4]);
            }

            /// <summary>The reward is handed over: it leaves the pending list and the result is reported.</summary>
            public static void didGiveRewardItem(string cv, string rewardkey)
            {
                PendingRewards.RemoveAll(r => r[4] == rewardkey);
                if (OnDidGiveRewardItemRequestResult != null) OnDidGiveRewardItemRequestResult(true, rewardkey);
            }
        }

        public static class Coupon
        {
            /// <summary>There is no coupon server: only a coupon a test queued succeeds.</summary>
            public static void showCouponDialog(bool landscape)
            {
                string coupon = ValidCoupon;
                ValidCoupon = null;
                if (coupon != null) { if (OnSendCouponSucceed != null) OnSendCouponSucceed("ok", 1, coupon, 3); }
                else if (OnSendCouponFailed != null) OnSendCouponFailed("no coupon server");
            }
        }
    }
}

namespace TnkAd
{
    public class Plugin
    {
        public static readonly Plugin Instance = new Plugin();
        public void setUserName(string name) { Debug.Log("TnkAd setUserName " + name); }
        public void queryPoint(string handler) { Debug.Log("TnkAd queryPoint " + handler); }
        public void popupAdList(string title, string handler) { Debug.Log("TnkAd popupAdList " + title); }
    }
}

namespace DG.Tweening { internal static class Namespace { } }

namespace Prime31 { internal static class Namespace { } }

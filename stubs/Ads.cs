// Stand-ins for the ad networks (Google Mobile Ads interstitials, Unity Ads, Vungle, AdColony): no ads are fetched or drawn;
// each network has an ad unless a test turns it off, and showing one logs it and reports it watched to the end.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class InterstitialAd
    {
        public static bool HasAd = true;
        readonly string unitId;
        bool loaded;

        public InterstitialAd(string adUnitId) { unitId = adUnitId; }
        public void LoadAd(AdRequest request) { loaded = HasAd; }
        public bool IsLoaded() { return loaded; }
        public void Show() { if (!loaded) return; loaded = false; Debug.Log("Interstitial shown " + unitId); }
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public bool pause;
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool HasAd = true;
        static bool initialized;
        public static bool isSupported { get { return true; } }
        public static bool allowPrecache;
        public static void Initialize(string gameId, bool testMode) { initialized = true; }
        public static bool isReady(string placement) { return initialized && HasAd; }

        public static void Show(string placement, ShowOptions options)
        {
            Debug.Log("Unity Ads shown " + placement);
            // The callback runs at once with Finished, before Show returns; Unity Ads reports a
            // result only when the ad closes, and can report Skipped or Failed.
            if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Finished);
        }
    }
}

public class AdFinishedEventArgs
{
    public bool IsCompletedView = true;
}

public static class Vungle
{
    public static bool HasAd = true;
    static bool initialized;
    public static event Action onAdStartedEvent;
    public static event Action<AdFinishedEventArgs> onAdFinishedEvent;
    public static event Action<bool> adPlayableEvent { add { } remove { } }
    public static event Action<string> onLogEvent { add { } remove { } }

    public static void init(string androidAppId, string iosAppId, string windowsAppId) { initialized = true; }
    public static bool isAdvertAvailable() { return initialized && HasAd; }
    public static void onPause() { }
    public static void onResume() { }

    public static void playAd(bool incentivized, string user, int orientation)
    {
        Debug.Log("Vungle ad shown");
        if (onAdStartedEvent != null) onAdStartedEvent();
        // Started and finished fire together and always as a completed view; Vungle raises the
        // finished event only when the ad ends.
        if (onAdFinishedEvent != null) onAdFinishedEvent(new AdFinishedEventArgs());
    }

    internal static void Reset() { onAdStartedEvent = null; onAdFinishedEvent = null; }
}

public static class AdColony
{
    public static bool IsVideoAvailable(string zoneId) { return ADCAdManager.HasAd; }
}

public static class ADCAdManager
{
    public static bool HasAd = true;
    static int regularCurrency;

    public static string GetZoneIdByKey(string key) { return "zone-" + key; }
    public static void AddOnAdAvailabilityChangeMethod(Action<bool, string> method) { }
    public static int GetRegularCurrencyAmount() { return regularCurrency; }

    /// <summary>A watched video pays one unit of the regular currency, which the scripts poll.</summary>
    public static void ShowVideoAdByZoneKey(string key, bool showPrePopup, bool showPostPopup)
    {
        Debug.Log("AdColony video shown " + key);
        regularCurrency++;
    }
}

/*
 * Backs an item panel whose buttons hand off to rewarded video channels, two offerwalls, in-app
 * purchases, and one-time share and social-page bonuses. Awake registers the offerwall callbacks.
 * When the offerwall reports a reward, mOnGetRewardInfo adds the quantity and confirms it, and the
 * confirmation callback credits GameVar.GOLD_ITEM once per reward key and refreshes the booster
 * display through TouchManager. Closing the offerwall asks for pending rewards, which then arrive
 * through the same two callbacks.
 */
using UnityEngine;

using UnityEngine.UI;

using DG.Tweening;

using IgaworksUnityAOS;

public class CtrItemScroll : MonoBehaviour
{
    private MovieAdsManager aMovieAdsManager;
    private TouchManager aTouchManager;



    public GameObject MomentMessagePopObj;
    public Text commandation_btn_txt;
    public Text facebook_btn_txt;

    

    /// <summary>
    /// get_quantity sums rewards reported since the last credit, and temp_quantity copies it for
    /// the message text. The credit callback resets get_quantity, and install resets both.
    /// </summary>
    private int get_quantity, temp_quantity;
    /// <summary>
    /// The reward key credited most recently, used to ignore a repeated confirmation for the same
    /// key.
    /// </summary>
    private string get_rewardkey = string.Empty;
    // Use this for initialization

    void Awake()
    {
        // Registered in Awake, which runs before Start, so the listeners and delegates are in
        // place before the user ID is set and before any button can open the offerwall.
        IgaworksUnityPluginAOS.Adpopcorn.setClientRewardEventListener();
        IgaworksUnityPluginAOS.Adpopcorn.setAdpopcornOfferwallEventListener();

        IgaworksUnityPluginAOS.OnGetRewardInfo = new IgaworksUnityPluginAOS.onGetRewardInfo(mOnGetRewardInfo);
        IgaworksUnityPluginAOS.OnDidGiveRewardItemRequestResult = new IgaworksUnityPluginAOS.onDidGiveRewardItemRequestResult(mOnDidGiveRewardItemRequestResult);
    }
    void Start()
    {
        aMovieAdsManager = GameObject.FindGameObjectWithTag("ads_manager").GetComponent<MovieAdsManager>();
        aTouchManager = GameObject.FindGameObjectWithTag("touch_manager").GetComponent<TouchManager>();

        refresh_info();

        // The device identifier serves as the user ID for both offerwalls, so rewards follow the
        // device rather than an account.
        IgaworksUnityPluginAOS.Common.setUserId(SystemInfo.deviceUniqueIdentifier);
        IgaworksUnityPluginAOS.Adpopcorn.setSensorLandscapeEnable(true);
        IgaworksUnityPluginAOS.OnClosedOfferwallPage = new IgaworksUnityPluginAOS.onClosedOfferwallPage(this.mOnClosedOfferwallPage);

        TnkAd.Plugin.Instance.setUserName(SystemInfo.deviceUniqueIdentifier);
        // "tnkhandler" names the object that receives the point query result. install01 passes the
        // same name, so both replies go to one handler.
        TnkAd.Plugin.Instance.queryPoint("tnkhandler");

    }

    private void refresh_info()
    {
    }


    public void channel01()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        aMovieAdsManager.Play_UnityAds("item");
    }
    public void channel02()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        aMovieAdsManager.Play_Adcolony("item");
    }
    public void channel03()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        aMovieAdsManager.Play_Vungle("item");
    }

    public void install()
    {
        SoundManager.GetInstance.PlaySound("button", false);

        // Clears the counters before the offerwall opens, so the next reward message counts only
        // rewards from this visit.
        get_quantity = 0;
        temp_quantity = 0;
        IgaworksUnityPluginAOS.Adpopcorn.openOfferwall();
    }
    public void install01()
    {
        SoundManager.GetInstance.PlaySound("button", false);

        TnkAd.Plugin.Instance.popupAdList("골드부스터 충전소", "tnkhandler");
    }

    public void buy00()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        AndroidManager.Instance.Buy("product_00");
    }
    public void buy01()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        AndroidManager.Instance.Buy("product_01");
    }
    public void buy02()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        AndroidManager.Instance.Buy("product_02");
    }
    public void buy03()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        AndroidManager.Instance.Buy("product_04");
    }

    public void commandation()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        AndroidManager.Instance.OnShare();
        // The PlayerPrefs flag defaults to 0, so the first share grants two items and stores 1.
        // Every later press still opens the share but only shows the already-granted toast.
        if (PlayerPrefs.GetInt("commandation", 0) == 0)
        {
            PlayerPrefs.SetInt("commandation", 1);
            GameVar.ITEM += 2;
            refresh_info();
            aTouchManager.SetBooster();
            AndroidManager.Instance.showToast("지급완료! 감사합니다!");
        }
        else
        {
            AndroidManager.Instance.showToast("이미 지급되었습니다.");
        }
    }
    public void facebook()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        Application.OpenURL("https://www.facebook.com/examplegamestudio/");
        // The same one-time rule applies under its own key, so the share bonus and this one are
        // granted independently.
        if (PlayerPrefs.GetInt("facebook", 0) == 0)
        {
            PlayerPrefs.SetInt("facebook", 1);
            GameVar.ITEM += 2;
            refresh_info();
            aTouchManager.SetBooster();
            AndroidManager.Instance.showToast("지급완료! 감사합니다!");
        }
        else
        {
            AndroidManager.Instance.showToast("이미 지급되었습니다.");
        }
    }

    private void mOnGetRewardInfo(string campaignkey, string campaignname, string quantity, string cv, string rewardkey)
    {
        // The quantity arrives as a string and int.Parse throws on non-numeric text. If two
        // rewards of 3 and 2 arrive before a credit, get_quantity reaches 5 and both are confirmed
        // separately.
        get_quantity += int.Parse(quantity);
        temp_quantity = get_quantity;

        IgaworksUnityPluginAOS.Adpopcorn.didGiveRewardItem(cv, rewardkey);
    }
    private void mOnDidGiveRewardItemRequestResult(bool isSuccess, string rewardkey)
    {
        // Credits only when the key differs from the last credited key. A second result for the
        // same key adds nothing, while a new key credits everything summed so far and then clears
        // the sum.
        if (get_rewardkey != rewardkey)
        {
            get_rewardkey = rewardkey;
            AlertSuccess("골드 부스터 "+ temp_quantity + "개 획득");
            GameVar.GOLD_ITEM += get_quantity;
            get_quantity = 0;
            aTouchManager.SetBooster();
        }        
    }

    private void mOnClosedOfferwallPage()
    {
        // Rewards still pending when the offerwall closes are requested here and come back through
        // mOnGetRewardInfo.
        IgaworksUnityPluginAOS.Adpopcorn.getClientPendingRewardItems();
    }




    private void Alert(string s)
    {
        if (!MomentMessagePopObj.activeSelf)
        {
            SoundManager.GetInstance.PlaySound("not_money", false);
            MomentMessagePopObj.SetActive(true);
            MomentMessagePopObj.SendMessage("SetText", s);
        }
    }
    /// <summary>
    /// Unlike Alert, this hides the popup first and then shows it again, so a success message
    /// replaces one already on screen instead of being dropped.
    /// </summary>
    private void AlertSuccess(string s)
    {
        MomentMessagePopObj.SetActive(false);
        SoundManager.GetInstance.PlaySound("clear", false);
        MomentMessagePopObj.SetActive(true);
        MomentMessagePopObj.SendMessage("SetText", s);
    }
}

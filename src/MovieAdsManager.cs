/*
 * Plays rewarded video ads from Vungle, AdColony or Unity Ads, and grants an item when a view
 * finishes while the stored sort is "item". Each provider reports back later in its own way: Unity
 * Ads through a result callback, Vungle through its finished event, and AdColony through a rise in
 * a currency amount that Update polls. Every reward counts a view, saves GameVar and refreshes the
 * TouchManager booster display.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class MovieAdsManager : MonoBehaviour {
	public GameObject MomentMessagePopObj;
	
	TouchManager aTouchManager;
	CtrMe aCtrMe;
	
	/// <summary>
	/// Last AdColony currency amount seen; Update treats any rise above it as a finished AdColony
	/// view.
	/// </summary>
	int NumberOfItem_Through_AdColony;
	
	/// <summary>
	/// Set by every play method and read only when the ad reports back, so it must be stored before
	/// showing.
	/// </summary>
	string sort = string.Empty;
	
	string zoneId = string.Empty;
	string zoneIdKey = "v4vczone1";
	
	void Awake () {
		if (Advertisement.isSupported) {
			Advertisement.allowPrecache = true;
			Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		} else {
			Debug.Log("Platform not supported");
		}
	}
	
	void Start(){
		aTouchManager = GameObject.FindGameObjectWithTag("touch_manager").GetComponent<TouchManager>();
		aCtrMe = GameObject.FindGameObjectWithTag("me").GetComponent<CtrMe>();
		
		zoneId = ADCAdManager.GetZoneIdByKey(zoneIdKey);
		
    ADCAdManager.AddOnAdAvailabilityChangeMethod (OnAvailabilityChange);
		
		//아담 코롱 즉시 보기
		NumberOfItem_Through_AdColony = ADCAdManager.GetRegularCurrencyAmount();
		
		Vungle.init("YOUR_VUNGLE_APP_ID", "Test_iOS", "Test_Windows");
		initializeEventHandlers01();
	}
	
	/// <summary>
	/// Tries Vungle first, then AdColony, then Unity Ads, and shows the loading alert only when
	/// none of them has a video ready.
	/// </summary>
	public void RandomPlayAds(string _sort){
		sort = _sort;
		
		if(Vungle.isAdvertAvailable()){
			Vungle.playAd(false, string.Empty, 6);
		} else if(AdColony.IsVideoAvailable(zoneId)){
			ADCAdManager.ShowVideoAdByZoneKey (zoneIdKey, false, false);
		} else if(Advertisement.isReady("rewardedVideo")){
			// Skipped or failed views give nothing; only a Finished result while sort is item
			// earns a booster.
			var options = new ShowOptions { pause = true, resultCallback = result => {
					if (result.ToString() == "Finished" && sort.Equals("item")) {
						SoundManager.GetInstance.PlaySound("clear", false);
						AlertSuccess("부스터 1개 획득");
						GameVar.ITEM ++;
						GameVar.REFUND_MOVIE_SEE_NUM ++;
						GameVar.Save();
						
						aTouchManager.SetBooster();
					}
				}
			};
			Advertisement.Show("rewardedVideo", options);
		} else{
			Alert("로딩중입니다. 잠시후 다시 시도하세요");
		}
	}
	
	//유니티 광고 주기
	public void Play_UnityAds(string _sort){
		sort = _sort;
		
		if (Advertisement.isReady("rewardedVideo")) {
			var options = new ShowOptions { pause = true, resultCallback = result => {
					if (result.ToString() == "Finished" && sort.Equals("item")) {
						SoundManager.GetInstance.PlaySound("clear", false);
						AlertSuccess("부스터 1개 획득");
						GameVar.ITEM ++;
						GameVar.REFUND_MOVIE_SEE_NUM ++;
						GameVar.Save();
						
						aTouchManager.SetBooster();
					}
				}
			};
			Advertisement.Show("rewardedVideo", options);
		}
		else{
			Alert("로딩중입니다. 5초후 다시 시도하세요.");
		}
	}

	//아담코롱 광고 즉시보기
	public void Play_Adcolony(string _sort){
		sort = _sort;
		
		if(AdColony.IsVideoAvailable(zoneId)){
			//아담코롱
			ADCAdManager.ShowVideoAdByZoneKey (zoneIdKey, false, false);
		}
		else{
			Alert("로딩중입니다. 5초후 다시 시도하세요.");
		}
	}
	
	//벙글 광고 즉시보기
	public void Play_Vungle(string _sort){
		sort = _sort;
		
		if(Vungle.isAdvertAvailable()){
			Vungle.playAd(false, string.Empty, 6);
		}
		else{
			Alert("로딩중입니다. 5초후 다시 시도하세요.");
		}
	}
	
	public void OnAvailabilityChange(bool availability, string zone){
    if (zoneId == zone) {
    }
	}
	
	void Update(){
		// Example: the baseline is 3 and the amount is now 4, so one reward is given and the
		// baseline becomes 4; a jump of two also grants only one item.
		if(NumberOfItem_Through_AdColony < ADCAdManager.GetRegularCurrencyAmount()){
				GetItemPopup();
			
			NumberOfItem_Through_AdColony = ADCAdManager.GetRegularCurrencyAmount();
		}
	}
	
	void GetItemPopup(){
		// With any other sort, Update still moves the baseline, so that view never earns a reward
		// later.
		if(sort.Equals("item")){
			AlertSuccess("부스터 1개 획득");
			GameVar.ITEM ++;
			GameVar.REFUND_MOVIE_SEE_NUM ++;
			GameVar.Save();
			
			aTouchManager.SetBooster();
		}
	}	
	
	//백버튼 눌렀을때 잠시 멈추기
	void OnApplicationPause(bool pauseStatus) {
		if(pauseStatus) {
			Vungle.onPause();
		} else {
			Vungle.onResume();
		}
	}

	/// <summary>
	/// Kept so that OnDestroy can remove the exact delegate that was added.
	/// </summary>
	System.Action<AdFinishedEventArgs> onAdFinished;

	// The handler goes with this manager, so a manager of a scene that was left pays nothing.
	void OnDestroy() {
		Vungle.onAdFinishedEvent -= onAdFinished;
	}

	void initializeEventHandlers01() {
		Vungle.onAdStartedEvent += () => {
		};
		
		// Vungle grants an auto-touch item instead of a booster; the lambda is stored in the field
		// so it can be removed later.
		Vungle.onAdFinishedEvent += onAdFinished = (args) => {
			if(sort.Equals("item")){
				AlertSuccess("오토터치 1개 획득");
				GameVar.AUTO_ITEM ++;
				GameVar.REFUND_MOVIE_SEE_NUM ++;
				GameVar.Save();
				
				aTouchManager.SetBooster();
			}
		};
		
		Vungle.adPlayableEvent += ( adPlayable ) => {
		};
		
		Vungle.onLogEvent += ( log ) => {
		};
	}
	
	void Alert(string s){
		// Deactivating first makes a popup that is already showing go through OnEnable again for
		// the new text.
		MomentMessagePopObj.SetActive(false);
		SoundManager.GetInstance.PlaySound("not_money", false);
		MomentMessagePopObj.SetActive(true);
		MomentMessagePopObj.SendMessage("SetText", s);
	}
	
	void AlertSuccess(string s){
		MomentMessagePopObj.SetActive(false);
		SoundManager.GetInstance.PlaySound("clear", false);
		MomentMessagePopObj.SetActive(true);
		MomentMessagePopObj.SendMessage("SetText", s);
	}
}

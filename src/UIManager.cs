/*
 * Handles the on-screen buttons: movement and sit input passed to BackManager and CtrMe, sound
 * muting, leaderboards, the no-ads purchase and coupon redemption. Start finds TouchManager and
 * BackManager by tag, activates Google Play Games as the Social platform, and registers the coupon
 * callbacks under the device identifier. A redeemed coupon adds gold boosters to GameVar,
 * refreshes TouchManager's labels and saves.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using IgaworksUnityAOS;

public class UIManager : MonoBehaviour {

	public CtrMe aCtrMe;
	private TouchManager aTouchManager;
	private BackManager aBackManager;
	public tk2dSprite mute_img;

	public GameObject MomentMessagePopObj;
	public TextMesh floor_txt;

	Vector3 temp_pos;

	private bool UP = false;
	private bool DOWN = false;

	public GameObject LB;
	public GameObject RB;
	public GameObject SB;

	void Start()
	{
		aTouchManager = GameObject.FindGameObjectWithTag("touch_manager").GetComponent<TouchManager>();
		aBackManager = GameObject.FindGameObjectWithTag("back_manager").GetComponent<BackManager>();

		PlayGamesPlatform.Activate();

		SetArrow();

		IgaworksUnityPluginAOS.Common.setUserId(SystemInfo.deviceUniqueIdentifier);
		IgaworksUnityPluginAOS.OnSendCouponSucceed = mOnSendCouponSucceed;
		IgaworksUnityPluginAOS.OnSendCouponFailed = mOnSendCouponFailed;
	}

	/// <summary>
	/// Grants three gold boosters per successful coupon. SetBooster runs so the item label matches
	/// GameVar before the save.
	/// </summary>
	private void mOnSendCouponSucceed (string msg, int itemKey, string itemName, long quantity) 
	{
		Alert ("골드부스터 3개 지급!");
		SoundManager.GetInstance.PlaySound ("clear");
		GameVar.GOLD_ITEM += 3;

		aTouchManager.SetBooster ();

		GameVar.Save ();
	}

	private void mOnSendCouponFailed(string msg)
	{
		
	}



	/// <summary>
	/// The sit button is visible only while GameVar.SIT_AVILATY is true.
	/// </summary>
	public void SetArrow()
	{
		SB.SetActive(GameVar.SIT_AVILATY);
	}


	/// <summary>
	/// Each press is paired with UpLeft or UpRight on release, which ends the move in BackManager.
	/// </summary>
	public void PressLeft()
	{
		SoundManager.GetInstance.PlaySound("button");
		aBackManager.Left();
		aCtrMe.OnBoxCollider();
		
	}
	
	public void UpLeft()
	{
		aBackManager.Left_End();
		
	}
	
	public void PressRight()
	{
		SoundManager.GetInstance.PlaySound("button");
		aBackManager.Right();
		aCtrMe.OnBoxCollider();
		
	}
	
	public void UpRight()
	{	
		aBackManager.Right_End();
		
	}
	
	/// <summary>
	/// The coroutine runs on this component, so it stops if this object is deactivated or
	/// destroyed.
	/// </summary>
	public void PressSit()
	{
		SoundManager.GetInstance.PlaySound("button");
		StartCoroutine(aCtrMe.Sit());
		
		
	}
	
	public void PressJump()
	{
		SoundManager.GetInstance.PlaySound("button");
		
	}

	/// <summary>
	/// Toggles only between exactly 0 and 1. Any other volume leaves both the sprite and the volume
	/// unchanged.
	/// </summary>
	public void Sound()
	{
		if(AudioListener.volume == 0) {

			mute_img.SetSprite("mute_button");
			AudioListener.volume = 1;

		} else if(AudioListener.volume == 1) {

			mute_img.SetSprite("mute_x_button");
			AudioListener.volume = 0;
		}
		
		
	}

	/// <summary>
	/// Signs in first if needed. If sign-in fails, nothing is reported or shown.
	/// </summary>
	public void Rank()
	{
		SoundManager.GetInstance.PlaySound("button");

		if (!Social.localUser.authenticated) {

			Social.localUser.Authenticate((bool success) =>
			{
				if (success) {

					ReportScore();
					((PlayGamesPlatform) Social.Active).ShowLeaderboardUI();

				} else {
				}
			});

		}else{

			ReportScore();
			((PlayGamesPlatform) Social.Active).ShowLeaderboardUI();

		}

	}

	public void no_ads()
	{
		SoundManager.GetInstance.PlaySound("button");

		AndroidManager.Instance.Buy("product_03");
	}

	public void cupon()
	{
		SoundManager.GetInstance.PlaySound("button");

		IgaworksUnityPluginAOS.Coupon.showCouponDialog(true);
		
	}
	
	public void HideMoveButton()
	{
		LB.SetActive(false);
		RB.SetActive(false);
		
	}
	public void ShowMoveButton()
	{
		LB.SetActive(true);
		RB.SetActive(true);
	}
		

	/// <summary>
	/// The money score is Money with its last eight digits dropped, which counts whole units of
	/// 10^8: 2,500,000,000 has ten digits and reports 25. It is sent only when Money has at least
	/// nine digits and is below 21,000,000,000,000, so reported values run from 1 to 209999.
	/// </summary>
	void ReportScore()
	{
		if(GameVar.Money.ToString("##").Length >= 9) {
			
			if(GameVar.Money < 21000000000000) {
				
				Social.ReportScore(int.Parse(GameVar.Money.ToString("##").Substring(0, GameVar.Money.ToString("##").Length - 8)), "LEADERBOARD_ID_MONEY", (bool success_score) => {
					
					if(success_score) {
						
					} else {
						
					}
					
				});
			}
		}
		
		// The movie count is reported on every call.
		Social.ReportScore(GameVar.REFUND_MOVIE_SEE_NUM, "LEADERBOARD_ID_MOVIE", (bool success_score) => {
			
			if(success_score) {
				
			} else {
				
			}
			
		});

	}
	

	/// <summary>
	/// Skips the message while the popup is visible, so a second alert during that time is dropped.
	/// </summary>
	void Alert(string s)
	{
		if(!MomentMessagePopObj.activeSelf) 
		{
			MomentMessagePopObj.SetActive(true);	
			MomentMessagePopObj.SendMessage("SetText",s);
		}
	}
}

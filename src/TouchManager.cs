/*
 * Turns player input into in-game money and gunfire, and runs the booster, panel and popup UI
 * around them. Each LateUpdate shows a loaded interstitial unless ads are off, refreshes the money
 * label and reads touches. A touch that begins away from any UI collider either pays money through
 * TouchLogic or fires a gun, depending on the GameVar mode flags. Friend runs once a second to pay
 * passive income for each colour whose level is above zero, and StartAutoTouch can repeat
 * TouchLogic without any input. Boosters multiply tap income for a ten-tick countdown driven by
 * InvokeRepeating, while money, item counts and mode flags are read from and written to the static
 * GameVar.
 */
using UnityEngine;
using System;
using UnityEngine.SocialPlatforms;
using GoogleMobileAds.Api;
using DG.Tweening;
using UnityEngine.UI;
using GooglePlayGames;

public class TouchManager : MonoBehaviour {

	public CtrMe aCtrMe;
	private UIManager aUIManager;
	private ThikingStory aThikingStory;
	private BackManager aBackManager;
	public Camera MainCamera;


	public GameObject TotalScroll;
	private Transform t_TotalScroll;

	private bool OnEarning = false;
	private bool OnRoom = false;
	public TextMesh money_txt;
	public Text EarnText;

	private long amount_earn;

	private Vector3 tempeffect;
	private Transform t_up;

	public GameObject MomentMessagePopObj;

	public TextMesh BoosterText;
	public TextMesh ItemNumText;
	public TextMesh CounterText;

	public TextMesh BoosterTextG;
	public TextMesh ItemNumTextG;
	public TextMesh CounterTextG;

	public TextMesh ItemNumTextA;
	public TextMesh CounterTextA;

	private float TextStartPointY = 250f;
	/// <summary>
	/// Seconds left on the normal booster. CountDown lowers it once a second and sets it back to 10
	/// when it runs out, so every booster starts at 10.
	/// </summary>
	private int count = 10;
	/// <summary>
	/// Gold booster counterpart of count, lowered and reset by CountDownG.
	/// </summary>
	private int countG = 10;
	private int countA = 20;
	private int bc = 15;

	public GameObject RightScrollBG01;
	public GameObject ItemScroll;
	public GameObject UpgradeScroll;
	public GameObject GettemScroll;
	public GameObject x_upgrade_btn;

	public GameObject Back;
	public GameObject WasteObj;

	private InterstitialAd interstitial;

	public GameObject Coin;
	private GameObject CoinPref;
	public Transform coin_pos_t;

	public Transform red_uptext_pos_t;
	public Transform orange_uptext_pos_t;
	public Transform yello_uptext_pos_t;
	public Transform green_uptext_pos_t;
	public Transform blue_uptext_pos_t;
	public Transform purple_uptext_pos_t;

	private GameObject UpTextPref;
	public GameObject UpText;
	private Vector3 uptext_pos;

	GameObject aBullet_Pref;
	GameObject aBullet_Temp01;
	GameObject aBullet_Temp02;

	GameObject HouseGun01Bullet;
	GameObject HouseGun02Bullet;

	public Transform flare_t01;
	public Transform flare_t02;
	public Transform house_gun_flare;
	/// <summary>
	/// Seven launch directions for tap coins. TouchLogic picks one at random and applies it times
	/// 1000 as a 2D force, so (8,25,0) becomes (8000,25000,0).
	/// </summary>
	Vector3[] coin_pos = {new Vector3(2f,25f,0f) ,new Vector3(8f,25f,0f) ,new Vector3(5f,25f,0f),
						   new Vector3(0f,25f,0f) ,new Vector3(-6f,25f,0f) ,new Vector3(-7f,25f,0f) ,
						  new Vector3(-8f,25f,0f) };

	/// <summary>
	/// Start sets these to 0 and 180 degrees about y. Fire uses them to make bullets face right or
	/// left.
	/// </summary>
	Quaternion front_rot = Quaternion.identity;
	Quaternion back_rot = Quaternion.identity;

	Animation animation;

	public TouchManager()
	{

	}
	void Start()
	{
		// Each lookup needs an active object with that tag in the scene. Otherwise GetComponent is
		// called on null and Start throws before the rest of the setup runs.
		aUIManager = GameObject.FindGameObjectWithTag("ui_manager").GetComponent<UIManager>();
		aThikingStory = GameObject.FindGameObjectWithTag("gamemanager").GetComponent<ThikingStory>();
		aBackManager = GameObject.FindGameObjectWithTag("back_manager").GetComponent<BackManager>();
		
		// The ad is requested only once, here. LateUpdate shows it on the first frame it reports
		// loaded.
		interstitial = new InterstitialAd("ca-app-pub-0000000000000000/0000000000");
		AdRequest request = new AdRequest.Builder()
			.Build();
		interstitial.LoadAd(request);


		Input.multiTouchEnabled = true;	

		// Floating "+N" texts from taps appear 50 units to the right of the coin spawn point.
		uptext_pos.x = coin_pos_t.position.x + 50f;
		uptext_pos.y = coin_pos_t.position.y + 0;
		uptext_pos.z = coin_pos_t.position.z + 0;
		t_up = EarnText.transform;

		SetBooster();
		
		t_TotalScroll = TotalScroll.transform;


		front_rot.eulerAngles = new Vector3(0f,0f,0f);
		back_rot.eulerAngles = new Vector3(0f,180f,0f);


		SetGunBullet();
		
		animation = house_gun_flare.parent.gameObject.GetComponent<Animation>();

		LeaseInfo();

		// Friend pays passive income once per second, starting one second after load.
		if(!IsInvoking("Friend"))
			InvokeRepeating("Friend", 1.0f, 1.0f);

		// The notice is shown only on the first launch, because the stored flag keeps it hidden on
		// later runs.
		if(PlayerPrefs.GetInt("first_enter", 0) == 0) {

			Notice.SetActive(true);
			PlayerPrefs.SetInt("first_enter", 1);
		}
	}


	void SetGunBullet()
	{

		// The prefabs are loaded once by Resources path, so each shot only has to instantiate.
		aBullet_Temp01 = Resources.Load("Prefabs/bullet/gun01") as GameObject;
		aBullet_Temp02 = Resources.Load("Prefabs/bullet/gun02") as GameObject;
	
		HouseGun01Bullet = Resources.Load("Prefabs/bullet/house_gun01") as GameObject;
		HouseGun02Bullet = Resources.Load("Prefabs/bullet/house_gun02") as GameObject;
	}

	/// <summary>
	/// Refreshes the three item counts and the countdown labels from GameVar. UIManager calls this
	/// after granting items so the labels match.
	/// </summary>
	public void SetBooster()
	{
		ItemNumText.text = "X " + GameVar.ITEM;
		ItemNumTextG.text = "X " + GameVar.GOLD_ITEM;
		ItemNumTextA.text = "X " + GameVar.AUTO_ITEM;
		
		CounterText.text = string.Empty + count;
		CounterTextG.text = string.Empty + countG;
		CounterTextA.text = string.Empty + countA;
	}
	
	public void LeaseInfo()
	{
		
	}

	void LateUpdate () 
	{
		// This is checked every frame while ads are on, so the interstitial appears as soon as it
		// reports loaded.
		if(!GameVar.NO_ADS) {

			if(interstitial.IsLoaded()) {

				interstitial.Show();
			}
		}

		// "n0" adds group separators for the current culture and no decimals, so 1234567 can show
		// as 1,234,567.
		money_txt.text = string.Empty + GameVar.Money.ToString("n0") + "원";

		// Only the touch path runs each frame. InputController_PC is not called from here.
		InputController_Phone();

		
	}

	/// <summary>
	/// Mouse version of InputController_Phone, with the same checks and dispatch. It triggers on
	/// left-button down at the mouse position and does not play the coin sound before TouchLogic.
	/// </summary>
	void InputController_PC()
	{

		if(!GameVar.EARN && !GameVar.GUN01 && !GameVar.GUN02) {

			return;
		}

	

		if(Input.GetMouseButtonDown(0)) {
			
			Ray ray = MainCamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
			// A hit within 2000 units on a collider tagged UI is left to the UI buttons and
			// consumes the click.
			if (Physics.Raycast(ray, out hit, 2000f)){
				
				if(hit.transform != null || hit.collider != null) {
					
					if(hit.transform.tag == "UI") {

						return;
					}
				}
				
			}
			
			// Earning takes precedence over the guns when both flags are set. During auto booster
			// time, clicks in earning mode do nothing.
			if(GameVar.EARN) {

				if(GameVar.AUTO_BOOSTER_TIME) {
					
					
				} else {
					
					TouchLogic();
				}
				
			} else if(GameVar.GUN01 || GameVar.GUN02) {
			
				// Inside the gun house, a shot fires only for GUN03 alone or for GUN03 with GUN04.
				// Any other combination fires nothing.
				if(GameVar.IN_GUN_HOUSE) {

					if(GameVar.GUN03 && !GameVar.GUN04) {

						FireHouseGun01();

					} else if(GameVar.GUN03 && GameVar.GUN04) {

						FireHouseGun02();
					}

				} else {

					Fire();
				}
			}


		}
		
	}
	
	void InputController_Phone()
	{

		// Nothing happens unless earning mode or one of the two hand guns is active.
		if(!GameVar.EARN && !GameVar.GUN01 && !GameVar.GUN02) {

			return;
		}
		
		foreach (Touch touch in Input.touches) {
			
			// Only the Began phase acts, so holding a finger down gives one action per touch.
			if (touch.phase == TouchPhase.Ended) {
		
				
			} else if(touch.phase == TouchPhase.Began) {

				// The ray is cast from each touch's position. A hit on a
				// "UI" collider returns from the whole method, so any remaining touches in this
				// frame are skipped.
				Ray ray = MainCamera.ScreenPointToRay(touch.position);
				RaycastHit hit;
				
				if (Physics.Raycast(ray, out hit, 2000f)){
					
					if(hit.transform != null || hit.collider != null) {
						
						if(hit.transform.tag == "UI") {

							return;

						}
						
					}
					
				}
			
				
				// Each began touch pays or fires separately, so two fingers landing in one frame
				// give two payouts.
				if(GameVar.EARN) {

					SoundManager.GetInstance.PlaySound("coin");

					if(GameVar.AUTO_BOOSTER_TIME) {
						
						
					} else {
						
						TouchLogic();
					}

				} else if(GameVar.GUN01 || GameVar.GUN02) {

					if(GameVar.IN_GUN_HOUSE) {
						
						if(GameVar.GUN03 && !GameVar.GUN04) {

							FireHouseGun01();
							
						} else if(GameVar.GUN03 && GameVar.GUN04) {

							FireHouseGun02();
						}
						
					} else {

						Fire();
					}
				}
			}
		}
		
		
	}
	
	/// <summary>
	/// Runs TouchLogic every 0.05 s (20 payouts a second), starting after 0.01 s. The IsInvoking
	/// guard keeps repeated calls from stacking schedules.
	/// </summary>
	public void StartAutoTouch()
	{
		if(!IsInvoking("auto_touch")) {
			
			InvokeRepeating("auto_touch", 0.01f, 0.05f);
		}
	}
	
	/// <summary>
	/// Calls TouchLogic directly, so auto payouts skip the EARN and UI-hit checks that the input
	/// paths make.
	/// </summary>
	void auto_touch()
	{
		
		TouchLogic();
		
		
	}
	
	public void stop_auto_touch()
	{
		CancelInvoke("auto_touch");
		
		
	}
	
	/// <summary>
	/// Pays one tap and spawns its effects. The amount is total_me_earn_amount, times 10 during
	/// BOOSTER_TIME or times 100 during GOLD_BOOSTER_TIME. BOOSTER_TIME is tested first, so the 10x
	/// rate applies if both flags are set. With an earn amount of 5, a gold-boosted tap adds 500
	/// and shows "+500".
	/// </summary>
	void TouchLogic()
	{
		SoundManager.GetInstance.PlaySound("coin");

		UpTextPref = Instantiate(UpText, uptext_pos, Quaternion.identity) as GameObject;
		// Each branch below sends SetText again with the actual amount after this first "+2".
		UpTextPref.SendMessage("SetText", "+2");

		if(GameVar.BOOSTER_TIME) {
			
			UpTextPref.SendMessage("SetText", "+" + (10 * GameVar.total_me_earn_amount));
			GameVar.Money += (10 * GameVar.total_me_earn_amount);
			
		} else if(GameVar.GOLD_BOOSTER_TIME) {
			
			UpTextPref.SendMessage("SetText", "+" + (100 * GameVar.total_me_earn_amount));
			GameVar.Money += (100 * GameVar.total_me_earn_amount);
			
		} else {
			
			UpTextPref.SendMessage("SetText", "+" + GameVar.total_me_earn_amount);
			GameVar.Money += GameVar.total_me_earn_amount;
		}

		// Both branches spawn the same flying coin unless AUTO_BOOSTER_TIME is on, so auto-booster
		// payouts add money without coins.
		if(GameVar.BOOSTER_TIME || GameVar.GOLD_BOOSTER_TIME) {

			if(GameVar.AUTO_BOOSTER_TIME) {


			} else {
				CoinPref = Instantiate(Coin, coin_pos_t.position, Quaternion.identity) as GameObject;
				// Random.Range with integer bounds excludes the upper bound, so the index runs
				// from 0 to 6 and covers all seven coin_pos entries.
				CoinPref.rigidbody2D.AddForce(coin_pos[UnityEngine.Random.Range(0, 7)] * 1000f);
			}
			
		} else {

			if(GameVar.AUTO_BOOSTER_TIME) {

				
				
			} else {
				CoinPref = Instantiate(Coin, coin_pos_t.position, Quaternion.identity) as GameObject;
				CoinPref.rigidbody2D.AddForce(coin_pos[UnityEngine.Random.Range(0, 7)] * 1000f);
			}
		}
	}

	/// <summary>
	/// Fires the hand gun unless CtrMe reports IngKok or IngDrill. GUN01 alone shoots the gun01
	/// prefab from flare_t01. GUN01 with GUN02 shoots the gun02 prefab from flare_t02, scaled to
	/// 150 under ZONE_USE or to 300 under ZONE_RED_USE; ZONE_USE wins if both are set.
	/// </summary>
	void Fire()
	{
		if(aCtrMe.IngKok()) {
			
			return;
		}
		
		if(aCtrMe.IngDrill()) {
			
			return;
		}

		if(GameVar.GUN01 && !GameVar.GUN02) {

			SoundManager.GetInstance.PlaySound("gun");
			aBullet_Pref = Instantiate(aBullet_Temp01, flare_t01.position, Quaternion.identity) as GameObject;

		}

		if(GameVar.GUN01 && GameVar.GUN02) {

			aBullet_Pref = Instantiate(aBullet_Temp02, flare_t02.position, Quaternion.identity) as GameObject;

			if(GameVar.ZONE_USE) {
				
				aBullet_Pref.transform.localScale = new Vector3(150f,150f,1f);

			} else if(GameVar.ZONE_RED_USE) {

				aBullet_Pref.transform.localScale = new Vector3(300f,300f,1f);
			}

			SoundManager.GetInstance.PlaySound("bazuka");
		}
		
		// BackManager's direction decides the shot. "left" pushes the bullet with -80000 along x
		// and turns it 180 degrees about y, and any other value sends it right at the front
		// rotation.
		if(aBackManager.GetDirection().Equals("left")) {

			

			aBullet_Pref.rigidbody2D.AddForce(Vector2.right * 80000f * -1);
			aBullet_Pref.transform.rotation = back_rot;
			
		} else {

			
			
			aBullet_Pref.rigidbody2D.AddForce(Vector2.right * 80000f);
			aBullet_Pref.transform.rotation = front_rot;
			
		}
		
		

	}

	/// <summary>
	/// House guns always shoot right from house_gun_flare. They play the "gun" clip on the
	/// Animation that Start found on the flare's parent.
	/// </summary>
	void FireHouseGun01()
	{
		SoundManager.GetInstance.PlaySound("gun");

		animation.Play("gun");
		aBullet_Pref = Instantiate(HouseGun01Bullet, house_gun_flare.position, Quaternion.identity) as GameObject;
		aBullet_Pref.rigidbody2D.AddForce(Vector2.right * 80000f);
	}

	/// <summary>
	/// Same as FireHouseGun01, but with the house_gun02 prefab and the "rasor" sound.
	/// </summary>
	void FireHouseGun02()
	{
		SoundManager.GetInstance.PlaySound("rasor");

		animation.Play("gun");
		aBullet_Pref = Instantiate(HouseGun02Bullet, house_gun_flare.position, Quaternion.identity) as GameObject;
		aBullet_Pref.rigidbody2D.AddForce(Vector2.right * 80000f);
	}

	/// <summary>
	/// Last computed passive payout for each colour, kept as a double until it is cast to long when
	/// paid.
	/// </summary>
	double red_total_suik;
	double orange_total_suik;
	double yello_total_suik;
	double green_total_suik;
	double blue_total_suik;
	double purple_total_suik;
	/// <summary>
	/// For each colour whose level is above 0, pays total_*_earn_amount. The amount is times 1.3
	/// with the hat gift, or 1.3 × 1.3 = 1.69 with both hat and JUNJANG. JUNJANG without the hat
	/// pays the base amount. A base of 100 therefore pays 100, 130 or 169, shown as floating text
	/// at that colour's anchor.
	/// </summary>
	void Friend()
	{
		if(GameVar.RED_LEVEL > 0) {

			if(GameVar.RED_GIFT_HAT && !GameVar.RED_GIFT_JUNJANG) {

				red_total_suik = GameVar.total_red_earn_amount * 1.3;

			} else if(GameVar.RED_GIFT_HAT && GameVar.RED_GIFT_JUNJANG) {
				
				red_total_suik = GameVar.total_red_earn_amount * 1.3 * 1.3;
				
			} else {
				
				red_total_suik = GameVar.total_red_earn_amount;
			}
			
			UpTextPref = Instantiate(UpText, red_uptext_pos_t.position, Quaternion.identity) as GameObject;
			UpTextPref.SendMessage("SetText", "+" + (long)red_total_suik);
			// The cast truncates, so 1.3 × 7 = 9.1 pays 9, and the floating text shows "+9".
			GameVar.Money += (long)red_total_suik;
			
		} 
		
		if(GameVar.ORANGE_LEVEL > 0) {
			
			if(GameVar.ORANGE_GIFT_HAT && !GameVar.ORANGE_GIFT_JUNJANG) {

				orange_total_suik = GameVar.total_orange_earn_amount * 1.3;

			} else if(GameVar.ORANGE_GIFT_HAT && GameVar.ORANGE_GIFT_JUNJANG) {
				
				orange_total_suik = GameVar.total_orange_earn_amount * 1.3 * 1.3;
				
			} else {
				
				orange_total_suik = GameVar.total_orange_earn_amount;
			}

			UpTextPref = Instantiate(UpText, orange_uptext_pos_t.position, Quaternion.identity) as GameObject;
			UpTextPref.SendMessage("SetText", "+" + (long)orange_total_suik);
			GameVar.Money += (long)orange_total_suik;
			
		} 
		
		if(GameVar.YELLO_LEVEL > 0) {
			
			if(GameVar.YELLO_GIFT_HAT && !GameVar.YELLO_GIFT_JUNJANG) {

				yello_total_suik = GameVar.total_yello_earn_amount * 1.3;

			} else if(GameVar.YELLO_GIFT_HAT && GameVar.YELLO_GIFT_JUNJANG) {
				
				yello_total_suik = GameVar.total_yello_earn_amount * 1.3 * 1.3;
				
			} else {
				
				yello_total_suik = GameVar.total_yello_earn_amount;
			}
			
			UpTextPref = Instantiate(UpText, yello_uptext_pos_t.position, Quaternion.identity) as GameObject;
			UpTextPref.SendMessage("SetText", "+" + (long)yello_total_suik);
			GameVar.Money += (long)yello_total_suik;
			
		} 
		
		if(GameVar.GREEN_LEVEL > 0) {
			
			if(GameVar.GREEN_GIFT_HAT && !GameVar.GREEN_GIFT_JUNJANG) {

				green_total_suik = GameVar.total_green_earn_amount * 1.3;

			} else if(GameVar.GREEN_GIFT_HAT && GameVar.GREEN_GIFT_JUNJANG) {
				
				green_total_suik = GameVar.total_green_earn_amount * 1.3 * 1.3;
				
			} else {
				
				green_total_suik = GameVar.total_green_earn_amount;
			}
			
			UpTextPref = Instantiate(UpText, green_uptext_pos_t.position, Quaternion.identity) as GameObject;
			UpTextPref.SendMessage("SetText", "+" + (long)green_total_suik);
			GameVar.Money += (long)green_total_suik;
			
		} 
		
		if(GameVar.BLUE_LEVEL > 0) {
			
			if(GameVar.BLUE_GIFT_HAT && !GameVar.BLUE_GIFT_JUNJANG) {

				blue_total_suik = GameVar.total_blue_earn_amount * 1.3;

			} else if(GameVar.BLUE_GIFT_HAT && GameVar.BLUE_GIFT_JUNJANG) {
				
				blue_total_suik = GameVar.total_blue_earn_amount * 1.3* 1.3;
				
			} else {
				
				blue_total_suik = GameVar.total_blue_earn_amount;
			}
			
			UpTextPref = Instantiate(UpText, blue_uptext_pos_t.position, Quaternion.identity) as GameObject;
			UpTextPref.SendMessage("SetText", "+" + (long)blue_total_suik);
			GameVar.Money += (long)blue_total_suik;
			
		}

		if(GameVar.PURPLE_LEVEL > 0) {
			
			if(GameVar.PURPLE_GIFT_HAT && !GameVar.PURPLE_GIFT_JUNJANG) {

				purple_total_suik = GameVar.total_purple_earn_amount * 1.3;

			} else if(GameVar.PURPLE_GIFT_HAT && GameVar.PURPLE_GIFT_JUNJANG) {
				
				purple_total_suik = GameVar.total_purple_earn_amount * 1.3* 1.3;
				
			} else {
				
				purple_total_suik = GameVar.total_purple_earn_amount;
			}
			
			UpTextPref = Instantiate(UpText, purple_uptext_pos_t.position, Quaternion.identity) as GameObject;
			UpTextPref.SendMessage("SetText", "+" + (long)purple_total_suik);
			GameVar.Money += (long)purple_total_suik;
			
		}

		
	}

	/// <summary>
	/// Parses the button's string argument, so a non-numeric value makes int.Parse throw
	/// FormatException. Only 2 has an effect, opening the shared overlay; 1, 3, 4, 5 and other
	/// numbers do nothing.
	/// </summary>
	public void main_ui(string i)
	{
		switch(int.Parse(i)) {
			
		case 1 :
			
			break;
			
		case 2 :
			
			WasteObj.SetActive(true);
			x_upgrade_btn.SetActive(true);
			RightScrollBG01.SetActive(true);
			Back.SetActive(true);
			
			break;
			
		case 3 :
			
			break;
			
		case 4 :
			
			break;
			
		case 5 :
			
			break;
		}
	}

	/// <summary>
	/// Closes every panel that the opening methods below can show, along with their shared overlay,
	/// close button and back object.
	/// </summary>
	public void x_pop()
	{
		SoundManager.GetInstance.PlaySound("button");

		MissionPop.SetActive(false);
		
		WasteObj.SetActive(false);
		ItemScroll.SetActive(false);
		UpgradeScroll.SetActive(false);
		GettemScroll.SetActive(false);
		
		x_upgrade_btn.SetActive(false);
		RightScrollBG01.SetActive(false);
		Back.SetActive(false);
	}

	public GameObject MissionPop;
	public GameObject Notice;
	/// <summary>
	/// Opening missions also hides the first-launch Notice.
	/// </summary>
	public void button_mission()
	{
		SoundManager.GetInstance.PlaySound("button");

		MissionPop.SetActive(true);
		x_upgrade_btn.SetActive(true);
		RightScrollBG01.SetActive(true);

		Notice.SetActive(false);
		
		Back.SetActive(true);
	}
	
	
	/// <summary>
	/// Returns OnEarning, which this class initialises to false and never changes.
	/// </summary>
	public bool EarnCheck()
	{
		
		return OnEarning;
		
	}
	
	/// <summary>
	/// Starts a normal booster only when neither booster is running, so these two methods never
	/// overlap. It spends one ITEM, swaps the item label for the countdown and starts CountDown.
	/// With no items left, it shows a popup unless one is already visible.
	/// </summary>
	public void booster()
	{
		
		if(!GameVar.BOOSTER_TIME && !GameVar.GOLD_BOOSTER_TIME) {
			
			if(GameVar.ITEM > 0) {
				
				GameVar.ITEM--;
				
				GameVar.BOOSTER_TIME = true;
				BoosterText.gameObject.SetActive(false);
				ItemNumText.gameObject.SetActive(false);
				CounterText.gameObject.SetActive(true);
				CounterText.text = string.Empty + count;
				StartCounter();
				
			} else {

				if(!MomentMessagePopObj.activeSelf) 
				{
					SoundManager.GetInstance.PlaySound("not_money");
					MomentMessagePopObj.SetActive(true);	
					MomentMessagePopObj.SendMessage("SetText","부스터가 없습니다.");
				}
				
			}
		}
		
	}
	
	/// <summary>
	/// Gold counterpart of booster: it spends GOLD_ITEM and runs CountDownG, with the same
	/// no-overlap check.
	/// </summary>
	public void booster_gold()
	{
		
		if(!GameVar.BOOSTER_TIME && !GameVar.GOLD_BOOSTER_TIME) {
			
			if(GameVar.GOLD_ITEM > 0) {
				
				GameVar.GOLD_ITEM--;
				
				GameVar.GOLD_BOOSTER_TIME = true;
				BoosterTextG.gameObject.SetActive(false);
				ItemNumTextG.gameObject.SetActive(false);
				CounterTextG.gameObject.SetActive(true);
				CounterTextG.text = string.Empty + countG;
				StartCounterG();
				
			} else {

				if(!MomentMessagePopObj.activeSelf) 
				{
					SoundManager.GetInstance.PlaySound("not_money");
					MomentMessagePopObj.SetActive(true);	
					MomentMessagePopObj.SendMessage("SetText","부스터가 없습니다.");
				}
				
			}
		}
		
	}

	
	/// <summary>
	/// item, upgrade and gettem each open their own scroll plus the shared overlay, which x_pop
	/// closes.
	/// </summary>
	public void item()
	{
		SoundManager.GetInstance.PlaySound("button");

		ItemScroll.SetActive(true);
		x_upgrade_btn.SetActive(true);
		RightScrollBG01.SetActive(true);
		Back.SetActive(true);
	}
	
	public void upgrade()
	{
		SoundManager.GetInstance.PlaySound("button");
		
		UpgradeScroll.SetActive(true);
		x_upgrade_btn.SetActive(true);
		RightScrollBG01.SetActive(true);
		Back.SetActive(true);
	}

	public void gettem()
	{
		SoundManager.GetInstance.PlaySound("button");
		
		GettemScroll.SetActive(true);
		x_upgrade_btn.SetActive(true);
		RightScrollBG01.SetActive(true);
		Back.SetActive(true);
	}
	
	/// <summary>
	/// There is no IsInvoking guard here. booster's flag check keeps a second schedule from
	/// starting while one is running.
	/// </summary>
	void StartCounter()
	{
		InvokeRepeating("CountDown", 1.0f, 1f);
		
	}
	

	/// <summary>
	/// Ticks once a second, so starting from 10 the label shows 9 down to 0. The tenth tick ends
	/// the booster, restores the item label with the current count, resets count to 10 and cancels
	/// itself.
	/// </summary>
	void CountDown()
	{
		count--;
		CounterText.text = string.Empty + count;
		
		if(count < 1) {
			
			GameVar.BOOSTER_TIME = false;
			BoosterText.gameObject.SetActive(true);
			ItemNumText.gameObject.SetActive(true);
			CounterText.gameObject.SetActive(false);
			
			ItemNumText.text = "X " + GameVar.ITEM;
			count = 10;
			
			CancelInvoke("CountDown");
		}
	}
	
	void StartCounterG()
	{
		InvokeRepeating("CountDownG", 1.0f, 1f);
		
	}
	
	
	/// <summary>
	/// Same ten-tick cycle for the gold booster, using countG.
	/// </summary>
	void CountDownG()
	{
		countG--;
		CounterTextG.text = string.Empty + countG;
		
		if(countG < 1) {
			
			GameVar.GOLD_BOOSTER_TIME = false;
			BoosterTextG.gameObject.SetActive(true);
			ItemNumTextG.gameObject.SetActive(true);
			CounterTextG.gameObject.SetActive(false);
			
			ItemNumTextG.text = "X " + GameVar.GOLD_ITEM;
			countG = 10;
			
			CancelInvoke("CountDownG");
		}
	}


	/// <summary>
	/// Shortens m to its leading digits plus a unit for 10^4, 10^8, 10^12 or 10^16. Later checks
	/// overwrite earlier ones, so the largest unit wins. 123456789 has 9 digits: the first check
	/// gives "12345" plus the 10^4 unit, and the second replaces that with "1" plus the 10^8 unit.
	/// Values under 10000 return an empty string, including 0, which "##" formats as empty.
	/// </summary>
	string Literal(long m)
	{
		string str = string.Empty;
		
		if(m.ToString("##").Length >= 5) {
			
			str = m.ToString("##").Substring(0, m.ToString("##").Length - 4) + "만";
			
		}
		
		if(m.ToString("##").Length >= 9) {
			
			str = m.ToString("##").Substring(0, m.ToString("##").Length - 8) + "억";
			
		}
		
		if(m.ToString("##").Length >= 13) {
			
			str = m.ToString("##").Substring(0, m.ToString("##").Length - 12) + "조";
			
		}
		
		if(m.ToString("##").Length >= 17) {
			
			str = m.ToString("##").Substring(0, m.ToString("##").Length - 16) + "경";
			
		}
		
		return str;
	}

	/// <summary>
	/// Turning the popup off and on restarts it even when it is already visible, unlike the check
	/// in booster. AlertSuccess differs only in the sound it plays.
	/// </summary>
	void Alert(string s)
	{
		MomentMessagePopObj.SetActive(false);
		SoundManager.GetInstance.PlaySound("not_money");
		MomentMessagePopObj.SetActive(true);	
		MomentMessagePopObj.SendMessage("SetText",s);
	}

	void AlertSuccess(string s)
	{
		MomentMessagePopObj.SetActive(false);
		SoundManager.GetInstance.PlaySound("clear");
		MomentMessagePopObj.SetActive(true);	
		MomentMessagePopObj.SendMessage("SetText",s);
	}

}

/*
 * Runs a crafting shop where items must be bought in a fixed chain. Each button handler checks the
 * previous item's GameVar flag, and for some items a mission or the current ground. It then checks
 * money, deducts the price, sets the flag, notifies the scene object the item affects, redraws the
 * labels and saves. Start finds the scene managers by tag, and OnEnable redraws the labels every
 * time the panel opens. Literal shortens prices with Korean number units, and Alert and
 * AlertSuccess reuse one popup object with a failure or success sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class CtrBomulScroll : MonoBehaviour
{
	/// <summary>
	/// Assigned in the inspector, unlike the other scene references, which Start finds by tag.
	/// </summary>
	public CtrMe aCtrMe;
	DepenceGround aDepenceGround;
	ZombieGround aZombieGround;
	WaterGround aWaterGround;
	TouchManager aTouchManager;
	ThikingStory aThikingStory;
	public GameObject MomentMessagePopObj;
	BackManager aBackManager;

	/// <summary>
	/// The content and button texts pair up by number with btn01 to btn18; RefreshInfo writes the
	/// first eighteen of each.
	/// </summary>
	public Text content_txt01;
	public Text content_txt02;
	public Text content_txt03;
	public Text content_txt04;
	public Text content_txt05;
	public Text content_txt06;
	public Text content_txt07;
	public Text content_txt08;
	public Text content_txt09;
	public Text content_txt10;
	public Text content_txt11;
	public Text content_txt12;
	public Text content_txt13;
	public Text content_txt14;
	public Text content_txt15;
	public Text content_txt16;
	public Text content_txt17;
	public Text content_txt18;
	public Text content_txt19;
	public Text content_txt20;

	public Text button_txt01;
	public Text button_txt02;
	public Text button_txt03;
	public Text button_txt04;
	public Text button_txt05;
	public Text button_txt06;
	public Text button_txt07;
	public Text button_txt08;
	public Text button_txt09;
	public Text button_txt10;
	public Text button_txt11;
	public Text button_txt12;
	public Text button_txt13;
	public Text button_txt14;
	public Text button_txt15;
	public Text button_txt16;
	public Text button_txt17;
	public Text button_txt18;
	public Text button_txt19;
	public Text button_txt20;

	/// <summary>
	/// Prices are long because several exceed int range: price_gun04 at 3,000,000,000 and every
	/// price after it. price_gun03 at 2,000,000,000 still fits in an int.
	/// </summary>
	private long price_baseT = 1000;
	private long price_key01 = 20000;
	private long price_house01 = 500000;
	private long price_gun01 = 5000000;
	private long price_gitbal = 10000000;
	private long price_gun02 = 30000000;
	private long price_sheep = 100000000;
	private long price_key02 = 30000000;
	private long price_kok = 300000000;
	private long price_rocket = 800000000;
	private long price_key03 = 300000000;
	private long price_gun03 = 2000000000;
	private long price_gun04 = 3000000000;
	private long price_jandi = 5000000000;
	private long price_dril = 6000000000;
	private long price_zone = 7000000000;
	private long price_helmet = 8000000000;
	private long price_zone_red = 10000000000;

	void Start()
	{	
		// FindGameObjectWithTag returns null when no object has the tag, so a missing tag throws
		// here and leaves this and every later lookup unset.
		aDepenceGround = GameObject.FindGameObjectWithTag("ground_depence").GetComponent<DepenceGround>();
		aZombieGround = GameObject.FindGameObjectWithTag("ground_zombie").GetComponent<ZombieGround>();
		aWaterGround = GameObject.FindGameObjectWithTag("ground_water").GetComponent<WaterGround>();
		aTouchManager = GameObject.FindGameObjectWithTag("touch_manager").GetComponent<TouchManager>();
		aThikingStory = GameObject.FindGameObjectWithTag("gamemanager").GetComponent<ThikingStory>();
		aBackManager = GameObject.FindGameObjectWithTag("back_manager").GetComponent<BackManager>();
	}

	/// <summary>
	/// Runs on each activation, so the labels show flags changed elsewhere since the panel was last
	/// open. On the first activation this runs before Start, but RefreshInfo uses only inspector
	/// fields and GameVar, so it does not need Start's lookups.
	/// </summary>
	void OnEnable(){
		RefreshInfo();
	}

	/// <summary>
	/// The descriptions are constant. Each button label shows the purchased text when its flag is
	/// set, and otherwise the price through Literal followed by the won sign.
	/// </summary>
	void RefreshInfo(){
		content_txt01.text = "기본옷 - 추위를 이겨낼수 있는 기본티.";
		content_txt02.text = "첫번째 열쇠 - 쪽지가 들어있는 상자를 열수 있다.";
		content_txt03.text = "은신처 - 좀비로부터 피할수 있는 은신처.";
		content_txt04.text = "권총 - 약하지만 총이다! 우습게 보지 말것!";
		content_txt05.text = "포탈깃발 - 포탈설계자가 좋아하는 깃발.";
		content_txt06.text = "바주카포 - 벽을 파괴할수 있다.";
		content_txt07.text = "뗏목 - 바다를 건너갈때 필요.";
		content_txt08.text = "두번째 열쇠 - 쪽지가 들어있는 상자를 열수 있다.";
		content_txt09.text = "곡괭이 - 땅을 파는데는 곡괭이가 최고!";
		content_txt10.text = "1인로켓 - 김덕봉이 날수 있다!!!";
		content_txt11.text = "세번째 열쇠 - 쪽지가 들어있는 상자를 열수 있다.";
		content_txt12.text = "폭격기관총 - 화력이 어마어마한 기관총.";
		content_txt13.text = "레이저건- 최신식 파괴 레이저.";
		content_txt14.text = "잔디깍기- 잔디를 깍는기계.";
		content_txt15.text = "드릴- 딱딱한 땅굴을 뚫는 기계.";
		content_txt16.text = "부스터존- 총의 파워를 10초동안 강화할수 있다.\n사용: 부스터1개 소모";
		content_txt17.text = "잠수헬맷- 잠수하기 위한 필수 헬맷";
		content_txt18.text = "최강부스터존- 총이 10초동안 최강이된다.\n사용: 부스터2개 소모";

		// For example, price_baseT 1000 shows "1000원" and price_key01 20000 shows "2만원".
		if(GameVar.BASE_T){ button_txt01.text = "구매완료"; } else { button_txt01.text = Literal(price_baseT) + "원"; }
		if(GameVar.KEY01){ button_txt02.text = "구매완료"; } else { button_txt02.text = Literal(price_key01) + "원"; }
		if(GameVar.HOUSE01){ button_txt03.text = "구매완료"; } else { button_txt03.text = Literal(price_house01) + "원"; }
		if(GameVar.GUN01){ button_txt04.text = "구매완료"; } else { button_txt04.text = Literal(price_gun01) + "원"; }
		if(GameVar.GITBAL){ button_txt05.text = "구매완료"; } else { button_txt05.text = Literal(price_gitbal) + "원"; }
		if(GameVar.GUN02){ button_txt06.text = "구매완료"; } else { button_txt06.text = Literal(price_gun02) + "원"; }
		if(GameVar.SHEEP){ button_txt07.text = "구매완료"; } else { button_txt07.text = Literal(price_sheep) + "원"; }
		if(GameVar.KEY02){ button_txt08.text = "구매완료"; } else { button_txt08.text = Literal(price_key02) + "원"; }
		if(GameVar.KOK){ button_txt09.text = "구매완료"; } else { button_txt09.text = Literal(price_kok) + "원"; }
		if(GameVar.ROCKET){ button_txt10.text = "구매완료"; } else { button_txt10.text = Literal(price_rocket) + "원"; }
		if(GameVar.KEY03){ button_txt11.text = "구매완료"; } else { button_txt11.text = Literal(price_key03) + "원"; }
		if(GameVar.GUN03){ button_txt12.text = "구매완료"; } else { button_txt12.text = Literal(price_gun03) + "원"; }
		if(GameVar.GUN04){ button_txt13.text = "구매완료"; } else { button_txt13.text = Literal(price_gun04) + "원"; }
		if(GameVar.JANDI_MACHINE){ button_txt14.text = "구매완료"; } else { button_txt14.text = Literal(price_jandi) + "원"; }
		if(GameVar.DRILL){ button_txt15.text = "구매완료"; } else { button_txt15.text = Literal(price_dril) + "원"; }
		if(GameVar.ZONE){ button_txt16.text = "구매완료"; } else { button_txt16.text = Literal(price_zone) + "원"; }
		if(GameVar.HELMET){ button_txt17.text = "구매완료"; } else { button_txt17.text = Literal(price_helmet) + "원"; }
		if(GameVar.ZONE_RED){ button_txt18.text = "구매완료"; } else { button_txt18.text = Literal(price_zone_red) + "원"; }
	}

	/// <summary>
	/// The first item has no prerequisite; every later handler begins by checking the previous
	/// item's flag.
	/// </summary>
	public void btn01(){
		// An item already owned returns silently, with no sound or popup.
		if(GameVar.BASE_T)return;
		
		// The check uses >=, so exactly enough money buys the item and leaves a balance of zero.
		if(GameVar.Money >= price_baseT){
			GameVar.Money -= price_baseT;
			AlertSuccess("기본티 착용!");
			GameVar.BASE_T = true;
			// Only this item also changes CLOTH_STATE and asks the back manager to return to idle.
			GameVar.CLOTH_STATE = "base";
			
			aBackManager.SetIdle();
			// RefreshInfo runs after the flag is set, so this button's label switches to
			// purchased. Save comes last, so the deducted money and the new flag are stored
			// together.
			RefreshInfo();
			GameVar.Save();
		} else {
			Alert("돈이 없어요!");
		}
	}

	public void btn02(){
		// The prerequisite check comes before the owned check, so clicking without the
		// prerequisite always shows the order alert.
		if(!GameVar.BASE_T){ Alert("차례로 제작하세요!"); return; }
		if(GameVar.KEY01)return;

		if(GameVar.Money >= price_key01){
			GameVar.Money -= price_key01;
			AlertSuccess("열쇠 제작!");
			GameVar.KEY01 = true;
			RefreshInfo();
			GameVar.Save();
		} else {
			Alert("돈이 없어요!");
		}
	}

	public void btn03(){
		if(!GameVar.KEY01){ Alert("차례로 제작하세요!"); return; }
		if(GameVar.HOUSE01)return;
		
		if(GameVar.Money >= price_house01){
			GameVar.Money -= price_house01;
			AlertSuccess("은신처 제작!");
			GameVar.HOUSE01 = true;
			// Called after the flag is set, so anything Setting reads from GameVar already sees
			// the shelter.
			aZombieGround.Setting();
			RefreshInfo();
			GameVar.Save();
		} else {
			Alert("돈이 없어요!");
		}
	}

	public void btn04(){
		if(!GameVar.HOUSE01){ Alert("차례로 제작하세요!"); return; }
		if(GameVar.GUN01)return;
		
		if(GameVar.Money >= price_gun01){
			GameVar.Money -= price_gun01;
			AlertSuccess("권총 제작!");
			GameVar.GUN01 = true;
			// Called after the gun flag is set; btn06 does the same for the second gun.
			aCtrMe.SetMe();
			RefreshInfo();
			GameVar.Save();
		} else {
			Alert("돈이 없어요!");
		}
	}

	public void btn05(){
		if(!GameVar.GUN01){ Alert("차례로 제작하세요!"); return; }
		// This item also needs MISSION04. Because this check comes before the owned check, an
		// owned item with the mission unset still shows the mission alert.
		if(!GameVar.MISSION04){ Alert("미션을 더 수행하세요!"); return; }
		if(GameVar.GITBAL)return;
		
		if(GameVar.Money >= price_gitbal){
			GameVar.Money -= price_gitbal;
			AlertSuccess("포탈깃발 제작! 이제 좀비가 출몰하지 않습니다");
			GameVar.GITBAL = true;
			// The zombie ground is refreshed again, now with GITBAL set.
			aZombieGround.Setting();
			RefreshInfo();
			GameVar.Save();
		} else {
			Alert("돈이 없어요!");
		}
	}

	public void btn06(){
		if(!GameVar.GITBAL){ Alert("차례로 제작하세요!"); return; }
		if(GameVar.GUN02)return;

		if(GameVar.Money >= price_gun02){
			GameVar.Money -= price_gun02;
			AlertSuccess("바주카포 제작완료!");
			GameVar.GUN02 = true;
			aCtrMe.SetMe();
			RefreshInfo();
			GameVar.Save();
		} else {
			Alert("돈이 없어요!");
		}
	}

	public void btn07(){
		if(!GameVar.GUN02){ Alert("차례로 제작하세요!"); return; }
		if(GameVar.SHEEP)return;
		
		if(GameVar.Money >= price_sheep){
			GameVar.Money -= price_sheep;
			AlertSuccess("뗏목 제작완료!");
			GameVar.SHEEP = true;
			// The raft purchase tells the player object through OnSheep rather than SetMe.
			aCtrMe.OnSheep();
			RefreshInfo();
			GameVar.Save();
		} else {
			Alert("돈이 없어요!");
		}
	}

	public void btn08(){
		if(!GameVar.SHEEP){ Alert("차례로 제작하세요!"); return; }
		if(GameVar.KEY02)return;

		if(GameVar.Money >= price_key02){
			GameVar.Money -= price_key02;
			AlertSuccess("열쇠 제작!");
			GameVar.KEY02 = true;
			RefreshInfo();
			GameVar.Save();
		} else {
			Alert("돈이 없어요!");
		}
	}

	public void btn09(){
		if(!GameVar.KEY02){ Alert("차례로 제작하세요!"); return; }
		if(GameVar.KOK)return;
		
		if(GameVar.Money >= price_kok){
			GameVar.Money -= price_kok;
			AlertSuccess("곡괭이 제작!");
			GameVar.KOK = true;
			RefreshInfo();
			GameVar.Save();
		} else {
			Alert("돈이 없어요!");
		}
	}

	public void btn10(){
		if(!GameVar.KOK){ Alert("차례로 제작하세요!"); return; }
		if(GameVar.ROCKET)return;
		
		if(GameVar.Money >= price_rocket){
			GameVar.Money -= price_rocket;
			AlertSuccess("1인로켓 제작!");
			GameVar.ROCKET = true;
			RefreshInfo();
			GameVar.Save();
		} else {
			Alert("돈이 없어요!");
		}
	}

	public void btn11(){
		if(!GameVar.ROCKET){ Alert("차례로 제작하세요!"); return; }
		// The third key can be bought only while DDANG_NAME is exactly "ground_portal"; Equals
		// throws if DDANG_NAME is null.
		if(!GameVar.DDANG_NAME.Equals("ground_portal")){ Alert("아직 살수 없습니다!"); return; }
		if(GameVar.KEY03)return;

		if(GameVar.Money >= price_key03){
			GameVar.Money -= price_key03;
			AlertSuccess("세번째 열쇠 제작!");
			GameVar.KEY03 = true;
			RefreshInfo();
			GameVar.Save();
		} else {
			Alert("돈이 없어요!");
		}
	}

	public void btn12(){
		if(!GameVar.KEY03){ Alert("차례로 제작하세요!"); return; }
		// This gun can be bought only while the current ground is "ground_depence".
		if(!GameVar.DDANG_NAME.Equals("ground_depence")){ Alert("아직 살수 없습니다!"); return; }
		if(GameVar.GUN03)return;

		if(GameVar.Money >= price_gun03){
			GameVar.Money -= price_gun03;
			AlertSuccess("기관총 제작!");
			GameVar.GUN03 = true;
			aDepenceGround.Setting();
			RefreshInfo();
			GameVar.Save();
		} else {
			Alert("돈이 없어요!");
		}
	}

	public void btn13(){
		if(!GameVar.GUN03){ Alert("차례로 제작하세요!"); return; }
		if(GameVar.GUN04)return;
		// Blocked while IN_GUN_HOUSE is set. This check comes after the owned check, so an owned
		// item still returns silently.
		if(GameVar.IN_GUN_HOUSE){ Alert("총에서 하차해야 제작할수 있습니다!"); return; }

		if(GameVar.Money >= price_gun04){
			GameVar.Money -= price_gun04;
			AlertSuccess("레이저건 제작!");
			GameVar.GUN04 = true;
			// Both GUN03 and GUN04 refresh the defence ground through Setting once their flag is
			// set.
			aDepenceGround.Setting();
			RefreshInfo();
			GameVar.Save();
		} else {
			Alert("돈이 없어요!");
		}
	}

	public void btn14(){
		if(!GameVar.GUN04){ Alert("차례로 제작하세요!"); return; }
		if(GameVar.JANDI_MACHINE)return;
		
		if(GameVar.Money >= price_jandi){
			GameVar.Money -= price_jandi;
			AlertSuccess("잔디깍기 제작!");
			GameVar.JANDI_MACHINE = true;
			aCtrMe.OnJandiMachine();
			RefreshInfo();
			GameVar.Save();
		} else {
			Alert("돈이 없어요!");
		}
	}

	public void btn15(){
		if(!GameVar.JANDI_MACHINE){ Alert("차례로 제작하세요!"); return; }
		if(GameVar.DRILL)return;
		
		if(GameVar.Money >= price_dril){
			GameVar.Money -= price_dril;
			AlertSuccess("드릴 제작!");
			GameVar.DRILL = true;
			RefreshInfo();
			GameVar.Save();
		} else {
			Alert("돈이 없어요!");
		}
	}

	public void btn16(){
		if(!GameVar.DRILL){ Alert("차례로 제작하세요!"); return; }
		if(GameVar.ZONE)return;

		if(GameVar.Money >= price_zone){
			GameVar.Money -= price_zone;
			AlertSuccess("부스터존 제작!");
			GameVar.ZONE = true;
			// The booster zone opens on the defence ground.
			aDepenceGround.OpenZone();
			RefreshInfo();
			GameVar.Save();
		} else {
			Alert("돈이 없어요!");
		}
	}

	public void btn17(){
		if(!GameVar.ZONE){ Alert("차례로 제작하세요!"); return; }
		if(GameVar.HELMET)return;
		// Here the mission check comes after the owned check, so an owned helmet returns silently
		// whatever MISSION23 holds.
		if(!GameVar.MISSION23){ Alert("미션을 더 수행하고 제작하세요!"); return; }
		
		if(GameVar.Money >= price_helmet){
			GameVar.Money -= price_helmet;
			AlertSuccess("잠수헬맷 제작!");
			GameVar.HELMET = true;
			RefreshInfo();
			GameVar.Save();
		} else {
			Alert("돈이 없어요!");
		}
	}

	public void btn18(){
		if(!GameVar.HELMET){ Alert("차례로 제작하세요!"); return; }
		if(GameVar.ZONE_RED)return;
		
		if(GameVar.Money >= price_zone_red){
			GameVar.Money -= price_zone_red;
			AlertSuccess("최강 부스터존 제작!");
			GameVar.ZONE_RED = true;
			// The strongest zone opens on the water ground, not the defence ground.
			aWaterGround.OpenZone_Red();
			RefreshInfo();
			GameVar.Save();
		} else {
			Alert("돈이 없어요!");
		}
	}

	/// <summary>
	/// Keeps only the digits above the largest unit reached and drops the rest. For 20000 the
	/// string has 5 digits, 4 are cut and the result is "2만". In the same way 500000 gives "50만",
	/// 100000000 (9 digits) gives "1억", 3000000000 (10 digits) gives "30억" and 10000000000 gives
	/// "100억". The checks run in order, so the largest unit that applies wins. Values under 10000
	/// stay plain, and 25000 becomes "2만".
	/// </summary>
	string Literal(long m){
		// Starts as the plain digits. Format "##" gives an empty string for 0, so zero passes no
		// check and returns "0".
		string a = string.Empty+m;
		if(m.ToString("##").Length >= 5){
			a = m.ToString("##").Substring(0, m.ToString("##").Length - 4)+"만";
		}
		if(m.ToString("##").Length >= 9){
			a = m.ToString("##").Substring(0, m.ToString("##").Length - 8)+"억";
		}
		if(m.ToString("##").Length >= 13){
			a = m.ToString("##").Substring(0, m.ToString("##").Length - 12)+"조";
		}
		if(m.ToString("##").Length >= 17){
			a = m.ToString("##").Substring(0, m.ToString("##").Length - 16)+"경";
		}
		return a;
	}

	/// <summary>
	/// Turning the popup off and then on makes it go through OnDisable and OnEnable even if it is
	/// already showing, so each message restarts it. SendMessage calls SetText on every component
	/// of the popup that has one, and with the default options it logs an error if none does.
	/// </summary>
	void Alert(string s){
		MomentMessagePopObj.SetActive(false);
		SoundManager.GetInstance.PlaySound("not_money");
		MomentMessagePopObj.SetActive(true);
		MomentMessagePopObj.SendMessage("SetText", s);
	}

	/// <summary>
	/// Same as Alert but with the success sound.
	/// </summary>
	void AlertSuccess(string s){
		MomentMessagePopObj.SetActive(false);
		SoundManager.GetInstance.PlaySound("clear");
		MomentMessagePopObj.SetActive(true);
		MomentMessagePopObj.SendMessage("SetText", s);
	}
}

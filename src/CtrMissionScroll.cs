/*
 * Drives a panel that lists 25 missions played in a fixed order, where each mission after the
 * first opens only once the one before it is done. Progress lives in static GameVar flags. Each
 * time the panel is enabled, RefreshInfo reads those flags and sets every entry's text, lock
 * overlay, button label and image. Each btnNN handler checks one GameVar condition for its
 * mission, sets the mission's flag, shows a popup, redraws the panel and calls GameVar.Save. Some
 * handlers also call into ZombieGround, DepenceGround or TouchManager, whose references Start
 * looks up by tag.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

/// <summary>
/// Each entry N is wired through its own numbered set of inspector fields (content_txtN,
/// button_txtN, MN_Image, lockN), and every one is addressed by name rather than by index, so each
/// mission also has its own block in RefreshInfo and its own btn method.
/// </summary>
public class CtrMissionScroll : MonoBehaviour {
	/// <summary>
	/// These scene references are filled in Start. RefreshInfo never uses them; only the button
	/// handlers do.
	/// </summary>
	ZombieGround aZombieGround;
	TouchManager aTouchManager;
	DepenceGround aDepenceGround;

	/// <summary>
	/// Mission descriptions. RefreshInfo rewrites most of them on every enable, so any text set in
	/// the editor is replaced at runtime.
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
	public Text content_txt21;
	public Text content_txt22;
	public Text content_txt23;
	public Text content_txt24;
	public Text content_txt25;
	/// <summary>
	/// Button labels. For entries 2 to 25, RefreshInfo also switches the label's GameObject on once
	/// the mission is open or done, while entry 1 only has its text changed.
	/// </summary>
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
	public Text button_txt21;
	public Text button_txt22;
	public Text button_txt23;
	public Text button_txt24;
	public Text button_txt25;

	/// <summary>
	/// Images for entries 2 to 25. Each is given a sprite from ItemSprite, chosen by name, once its
	/// mission is open or done. Entry 1 has no image field.
	/// </summary>
	public Image M02_Image;
	public Image M03_Image;
	public Image M04_Image;
	public Image M05_Image;
	public Image M06_Image;
	public Image M07_Image;
	public Image M08_Image;
	public Image M09_Image;
	public Image M10_Image;
	public Image M11_Image;
	public Image M12_Image;
	public Image M13_Image;
	public Image M14_Image;
	public Image M15_Image;
	public Image M16_Image;
	public Image M17_Image;
	public Image M18_Image;
	public Image M19_Image;
	public Image M20_Image;
	public Image M21_Image;
	public Image M22_Image;
	public Image M23_Image;
	public Image M24_Image;
	public Image M25_Image;

	/// <summary>
	/// Lock overlays for entries 2 to 25. RefreshInfo shows a lock only while neither that mission
	/// nor the one before it is done, and every handler from btn02 on does nothing while its lock
	/// is active.
	/// </summary>
	public GameObject lock02;
	public GameObject lock03;
	public GameObject lock04;
	public GameObject lock05;
	public GameObject lock06;
	public GameObject lock07;
	public GameObject lock08;
	public GameObject lock09;
	public GameObject lock10;
	public GameObject lock11;
	public GameObject lock12;
	public GameObject lock13;
	public GameObject lock14;
	public GameObject lock15;
	public GameObject lock16;
	public GameObject lock17;
	public GameObject lock18;
	public GameObject lock19;
	public GameObject lock20;
	public GameObject lock21;
	public GameObject lock22;
	public GameObject lock23;
	public GameObject lock24;
	public GameObject lock25;

	/// <summary>
	/// Sprites are looked up by asset name through GetSprite, so each name used in RefreshInfo has
	/// to match a sprite in this list, or the image receives null.
	/// </summary>
	public List<Sprite> ItemSprite = new List<Sprite>();
	/// <summary>
	/// Kill count needed for mission 4. It is both printed in that mission's text and compared in
	/// btn04, so changing it here keeps the two in step.
	/// </summary>
	int 	killsu = 10;
	long	mission01_price = 1;

	/// <summary>
	/// A single popup is shared by both alert kinds. While it is active, further alerts are
	/// dropped.
	/// </summary>
	public GameObject MomentMessagePopObj;

	// Use this for initialization
	void Start () {
		// FindGameObjectWithTag returns null when no active object carries the tag, so a missing
		// tag surfaces here as a NullReferenceException.
		aZombieGround = GameObject.FindGameObjectWithTag("ground_zombie").GetComponent<ZombieGround>();
		aDepenceGround = GameObject.FindGameObjectWithTag("ground_depence").GetComponent<DepenceGround>();
		aTouchManager = GameObject.FindGameObjectWithTag("touch_manager").GetComponent<TouchManager>();
	}

	/// <summary>
	/// Runs each time the panel is switched on, so reopening it shows the current GameVar progress
	/// and kill count. Unity calls OnEnable before Start on the first activation, which works here
	/// because RefreshInfo needs none of the fields Start fills.
	/// </summary>
	void OnEnable(){
		RefreshInfo ();
	}

	/// <summary>
	/// Writes the mission texts first, then walks missions 2 to 25, putting each into one of three
	/// states. Done: lock hidden, button shown with "미션완료". Open because the previous mission is
	/// done: lock hidden, button shown with "다음미션보기". Locked: lock shown and the description
	/// overwritten with "다음 미션을 향하여..". The texts must be written before the walk, or the real
	/// description would replace the locked placeholder. The locked branch never hides a button or
	/// clears an image, so it leaves those as they were.
	/// </summary>
	void RefreshInfo(){
		content_txt01.text = "빨개벗고 있다. 옷을제작해서 입자.";
		content_txt02.text = "왼쪽으로 가서 상자를 열어보자. 그곳에 포탈설계자의 쪽지가 있다.";
		content_txt03.text = "밤이되면 좀비가 출몰한다. 밤이 되기전에 은신처를 제작하라!";
		// The kill count is concatenated at refresh time, so the shown number only changes when
		// RefreshInfo runs again, either on the next enable or after a mission button succeeds.
		content_txt04.text = "권총을 제작해서 좀비 "+killsu+"마리를 없애라.\n현재킬수: "+GameVar.ZOMBIE_KILL;
		content_txt05.text = "상자에 쪽지가 도착했다. 다시한번 상자를 열어보자!";
		content_txt06.text = "포탈깃발을 제작하면, 포탈설계자가 좀비가 나오는 포탈을 없애준단다.";
		content_txt07.text = "바주카포를 제작하여 오른쪽에 벽을 뚫어라!\n보상: 골드부스터 1개";
		content_txt08.text = "좀비보스가 나타났다. 없애버리자!";
		content_txt09.text = "상자에 포탈설계자로 부터 쪽지가 도착했다.\n확인해보자!";
		content_txt10.text = "왼쪽 둑을 무너뜨려 홍수가 나게 하자!";
		content_txt11.text = "바다 오른쪽으로 탈출하자!\n보상: 골드부스터 1개";
		content_txt12.text = "앞에 상자에 포탈설계자로 부터 쪽지가 도착했다.\n확인해보자!";
		content_txt13.text = "오른쪽에 땅굴입구를 총으로 부수고,들어가서 여자를 만나자!";
		content_txt14.text = "동굴을 오른쪽으로 계속 파서 포탈설계자를 만나러 가자!";
		content_txt15.text = "바벨탑 꼭대기로 올라가서 포탈로 들어가자!";
		content_txt16.text = "앞에 상자에 쪽지가 있다. 읽어보자!";
		content_txt17.text = "포탈을 잘 골라서, 다음세계로 가자";
		content_txt18.text = "여기는 무슨세계인지, 뒤에있는 쪽지를 보자";
		content_txt19.text = "적들이 몰려오는 세번의 웨이브를 견뎌라!";
		content_txt20.text = "왼쪽 잔디로 가서 또다른 길을 찾아라";
		content_txt21.text = "오른쪽 끝에 있는 쪽지를 찾아가서 읽어라!";
		content_txt22.text = "다음세계로의 포탈이 열렸다. 포탈을 타라!";
		// When LAST_UPDATE is false, only entry 23 gets a text, and it is a placeholder; entries
		// 24 and 25 keep whatever text they already had.
		if(!GameVar.LAST_UPDATE){
			content_txt23.text = "업데이트 작업중입니다. 조금만 기다려주세요~";
		}else{
			content_txt23.text = "오른쪽 육지로 이동해서 쪽지를 읽어라!";
			content_txt24.text = "건너왔던 바다를 수색해서 열쇠를 찾아와라!";
			content_txt25.text = "집으로가는 포탈을 찾으러! 게속 오른쪽으로 전진~ 가즈아!";
		}
		// Mission 1 has no lock or image to manage and is open from the start, so only its label
		// switches between the two states.
		if(!GameVar.MISSION01){
			button_txt01.text = "다음미션보기";
		}else{
			button_txt01.text = "미션완료";
		}

		// Worked case for mission 2: with MISSION01 true and MISSION02 false, the open branch
		// hides lock02 and labels the button "다음미션보기". With both flags false, the locked branch
		// shows lock02 and content_txt02 becomes the placeholder.
		if(!GameVar.MISSION02){
			if(GameVar.MISSION01){
				lock02.SetActive(false);
				button_txt02.gameObject.SetActive(true);
				button_txt02.text = "다음미션보기";
				// GetSprite matches the exact name. Several missions pass the same name, such as
				// "box_level" or "portal_level", and therefore show the same image.
				M02_Image.sprite = GetSprite("box_level");
			}else{
				lock02.SetActive(true);
				content_txt02.text = "다음 미션을 향하여..";
			}
		}else{
			lock02.SetActive(false);
			button_txt02.gameObject.SetActive(true);
			button_txt02.text = "미션완료";
			M02_Image.sprite = GetSprite("box_level");
		}
		if(!GameVar.MISSION03){
			if(GameVar.MISSION02){
				lock03.SetActive(false);
				button_txt03.gameObject.SetActive(true);
				button_txt03.text = "다음미션보기";
				M03_Image.sprite = GetSprite("house01_level");
			}else{
				lock03.SetActive(true);
				content_txt03.text = "다음 미션을 향하여..";
			}
		}else{
			lock03.SetActive(false);
			button_txt03.gameObject.SetActive(true);
			button_txt03.text = "미션완료";
			M03_Image.sprite = GetSprite("house01_level");
		}
		if(!GameVar.MISSION04){
			if(GameVar.MISSION03){
				lock04.SetActive(false);
				button_txt04.gameObject.SetActive(true);
				button_txt04.text = "다음미션보기";
				M04_Image.sprite = GetSprite("zombie_level");
			}else{
				lock04.SetActive(true);
				content_txt04.text = "다음 미션을 향하여..";
			}
		}else{
			lock04.SetActive(false);
			button_txt04.gameObject.SetActive(true);
			button_txt04.text = "미션완료";
			M04_Image.sprite = GetSprite("zombie_level");
		}
		if(!GameVar.MISSION05){
			if(GameVar.MISSION04){
				lock05.SetActive(false);
				button_txt05.gameObject.SetActive(true);
				button_txt05.text = "다음미션보기";
				M05_Image.sprite = GetSprite("box_level");
			}else{
				lock05.SetActive(true);
				content_txt05.text = "다음 미션을 향하여..";
			}
		}else{
			lock05.SetActive(false);
			button_txt05.gameObject.SetActive(true);
			button_txt05.text = "미션완료";
			M05_Image.sprite = GetSprite("box_level");
		}
		if(!GameVar.MISSION06){
			if(GameVar.MISSION05){
				lock06.SetActive(false);
				button_txt06.gameObject.SetActive(true);
				button_txt06.text = "다음미션보기";
				M06_Image.sprite = GetSprite("gitbal_level");
			}else{
				lock06.SetActive(true);
				content_txt06.text = "다음 미션을 향하여..";
			}
		}else{
			lock06.SetActive(false);
			button_txt06.gameObject.SetActive(true);
			button_txt06.text = "미션완료";
			M06_Image.sprite = GetSprite("gitbal_level");
		}
		if(!GameVar.MISSION07){
			if(GameVar.MISSION06){
				lock07.SetActive(false);
				button_txt07.gameObject.SetActive(true);
				button_txt07.text = "다음미션보기";
				M07_Image.sprite = GetSprite("bazuka_level");
			}else{
				lock07.SetActive(true);
				content_txt07.text = "다음 미션을 향하여..";
			}
		}else{
			lock07.SetActive(false);
			button_txt07.gameObject.SetActive(true);
			button_txt07.text = "미션완료";
			M07_Image.sprite = GetSprite("bazuka_level");
		}
		if(!GameVar.MISSION08){
			if(GameVar.MISSION07){
				lock08.SetActive(false);
				button_txt08.gameObject.SetActive(true);
				button_txt08.text = "다음미션보기";
				M08_Image.sprite = GetSprite("boss_level");
			}else{
				lock08.SetActive(true);
				content_txt08.text = "다음 미션을 향하여..";
			}
		}else{
			lock08.SetActive(false);
			button_txt08.gameObject.SetActive(true);
			button_txt08.text = "미션완료";
			M08_Image.sprite = GetSprite("boss_level");
		}
		if(!GameVar.MISSION09){
			if(GameVar.MISSION08){
				lock09.SetActive(false);
				button_txt09.gameObject.SetActive(true);
				button_txt09.text = "다음미션보기";
				M09_Image.sprite = GetSprite("box_level");
			}else{
				lock09.SetActive(true);
				content_txt09.text = "다음 미션을 향하여..";
			}
		}else{
			lock09.SetActive(false);
			button_txt09.gameObject.SetActive(true);
			button_txt09.text = "미션완료";
			M09_Image.sprite = GetSprite("box_level");
		}
		if(!GameVar.MISSION10){
			if(GameVar.MISSION09){
				lock10.SetActive(false);
				button_txt10.gameObject.SetActive(true);
				button_txt10.text = "다음미션보기";
				M10_Image.sprite = GetSprite("hongsu_level");
			}else{
				lock10.SetActive(true);
				content_txt10.text = "다음 미션을 향하여..";
			}
		}else{
			lock10.SetActive(false);
			button_txt10.gameObject.SetActive(true);
			button_txt10.text = "미션완료";
			M10_Image.sprite = GetSprite("hongsu_level");
		}
		if(!GameVar.MISSION11){
			if(GameVar.MISSION10){
				lock11.SetActive(false);
				button_txt11.gameObject.SetActive(true);
				button_txt11.text = "다음미션보기";
				M11_Image.sprite = GetSprite("escape_level");
			}else{
				lock11.SetActive(true);
				content_txt11.text = "다음 미션을 향하여..";
			}
		}else{
			lock11.SetActive(false);
			button_txt11.gameObject.SetActive(true);
			button_txt11.text = "미션완료";
			M11_Image.sprite = GetSprite("escape_level");
		}
		if(!GameVar.MISSION12){
			if(GameVar.MISSION11){
				lock12.SetActive(false);
				button_txt12.gameObject.SetActive(true);
				button_txt12.text = "다음미션보기";
				M12_Image.sprite = GetSprite("box_level");
			}else{
				lock12.SetActive(true);
				content_txt12.text = "다음 미션을 향하여..";
			}
		}else{
			lock12.SetActive(false);
			button_txt12.gameObject.SetActive(true);
			button_txt12.text = "미션완료";
			M12_Image.sprite = GetSprite("box_level");
		}
		if(!GameVar.MISSION13){
			if(GameVar.MISSION12){
				lock13.SetActive(false);
				button_txt13.gameObject.SetActive(true);
				button_txt13.text = "다음미션보기";
				M13_Image.sprite = GetSprite("girl_level");
			}else{
				lock13.SetActive(true);
				content_txt13.text = "다음 미션을 향하여..";
			}
		}else{
			lock13.SetActive(false);
			button_txt13.gameObject.SetActive(true);
			button_txt13.text = "미션완료";
			M13_Image.sprite = GetSprite("girl_level");
		}
		if(!GameVar.MISSION14){
			if(GameVar.MISSION13){
				lock14.SetActive(false);
				button_txt14.gameObject.SetActive(true);
				button_txt14.text = "다음미션보기";
				M14_Image.sprite = GetSprite("master_level");
			}else{
				lock14.SetActive(true);
				content_txt14.text = "다음 미션을 향하여..";
			}
		}else{
			lock14.SetActive(false);
			button_txt14.gameObject.SetActive(true);
			button_txt14.text = "미션완료";
			M14_Image.sprite = GetSprite("master_level");
		}
		if(!GameVar.MISSION15){
			if(GameVar.MISSION14){
				lock15.SetActive(false);
				button_txt15.gameObject.SetActive(true);
				button_txt15.text = "다음미션보기";
				M15_Image.sprite = GetSprite("portal_level");
			}else{
				lock15.SetActive(true);
				content_txt15.text = "다음 미션을 향하여..";
			}
		}else{
			lock15.SetActive(false);
			button_txt15.gameObject.SetActive(true);
			button_txt15.text = "미션완료";
			M15_Image.sprite = GetSprite("portal_level");
		}
		
		if(!GameVar.MISSION16){
			if(GameVar.MISSION15){
				lock16.SetActive(false);
				button_txt16.gameObject.SetActive(true);
				button_txt16.text = "다음미션보기";
				M16_Image.sprite = GetSprite("box_level");
			}else{
				lock16.SetActive(true);
				content_txt16.text = "다음 미션을 향하여..";
			}
		}else{
			lock16.SetActive(false);
			button_txt16.gameObject.SetActive(true);
			button_txt16.text = "미션완료";
			M16_Image.sprite = GetSprite("box_level");
		}
		if(!GameVar.MISSION17){
			if(GameVar.MISSION16){
				lock17.SetActive(false);
				button_txt17.gameObject.SetActive(true);
				button_txt17.text = "다음미션보기";
				M17_Image.sprite = GetSprite("portal_level");
			}else{
				lock17.SetActive(true);
				content_txt17.text = "다음 미션을 향하여..";
			}
		}else{
			lock17.SetActive(false);
			button_txt17.gameObject.SetActive(true);
			button_txt17.text = "미션완료";
			M17_Image.sprite = GetSprite("portal_level");
		}
		if(!GameVar.MISSION18){
			if(GameVar.MISSION17){
				lock18.SetActive(false);
				button_txt18.gameObject.SetActive(true);
				button_txt18.text = "다음미션보기";
				M18_Image.sprite = GetSprite("paper_level");
			}else{
				lock18.SetActive(true);
				content_txt18.text = "다음 미션을 향하여..";
			}
		}else{
			lock18.SetActive(false);
			button_txt18.gameObject.SetActive(true);
			button_txt18.text = "미션완료";
			M18_Image.sprite = GetSprite("paper_level");
		}
		if(!GameVar.MISSION19){
			if(GameVar.MISSION18){
				lock19.SetActive(false);
				button_txt19.gameObject.SetActive(true);
				button_txt19.text = "다음미션보기";
				M19_Image.sprite = GetSprite("wave_level");
			}else{
				lock19.SetActive(true);
				content_txt19.text = "다음 미션을 향하여..";
			}
		}else{
			lock19.SetActive(false);
			button_txt19.gameObject.SetActive(true);
			button_txt19.text = "미션완료";
			M19_Image.sprite = GetSprite("wave_level");
		}
		if(!GameVar.MISSION20){
			if(GameVar.MISSION19){
				lock20.SetActive(false);
				button_txt20.gameObject.SetActive(true);
				button_txt20.text = "다음미션보기";
				M20_Image.sprite = GetSprite("jandi_level");
			}else{
				lock20.SetActive(true);
				content_txt20.text = "다음 미션을 향하여..";
			}
		}else{
			lock20.SetActive(false);
			button_txt20.gameObject.SetActive(true);
			button_txt20.text = "미션완료";
			M20_Image.sprite = GetSprite("jandi_level");
		}
		if(!GameVar.MISSION21){
			if(GameVar.MISSION20){
				lock21.SetActive(false);
				button_txt21.gameObject.SetActive(true);
				button_txt21.text = "다음미션보기";
				M21_Image.sprite = GetSprite("paper_level");
			}else{
				lock21.SetActive(true);
				content_txt21.text = "다음 미션을 향하여..";
			}
		}else{
			lock21.SetActive(false);
			button_txt21.gameObject.SetActive(true);
			button_txt21.text = "미션완료";
			M21_Image.sprite = GetSprite("paper_level");
		}
		if(!GameVar.MISSION22){
			if(GameVar.MISSION21){
				lock22.SetActive(false);
				button_txt22.gameObject.SetActive(true);
				button_txt22.text = "다음미션보기";
				M22_Image.sprite = GetSprite("portal_level");
			}else{
				lock22.SetActive(true);
				content_txt22.text = "다음 미션을 향하여..";
			}
		}else{
			lock22.SetActive(false);
			button_txt22.gameObject.SetActive(true);
			button_txt22.text = "미션완료";
			M22_Image.sprite = GetSprite("portal_level");
		}
		if(!GameVar.MISSION23){
			if(GameVar.MISSION22){
				lock23.SetActive(false);
				button_txt23.gameObject.SetActive(true);
				button_txt23.text = "다음미션보기";
				M23_Image.sprite = GetSprite("paper_level");
			}else{
				lock23.SetActive(true);
				content_txt23.text = "다음 미션을 향하여..";
			}
		}else{
			lock23.SetActive(false);
			button_txt23.gameObject.SetActive(true);
			button_txt23.text = "미션완료";
			M23_Image.sprite = GetSprite("paper_level");
		}
		if(!GameVar.MISSION24){
			if(GameVar.MISSION23){
				lock24.SetActive(false);
				button_txt24.gameObject.SetActive(true);
				button_txt24.text = "다음미션보기";
				M24_Image.sprite = GetSprite("key_level");
			}else{
				lock24.SetActive(true);
				content_txt24.text = "다음 미션을 향하여..";
			}
		}else{
			lock24.SetActive(false);
			button_txt24.gameObject.SetActive(true);
			button_txt24.text = "미션완료";
			M24_Image.sprite = GetSprite("key_level");
		}
		// Mission 25 is the last entry. Its done branch depends on MISSION25, which btn25 does not
		// set.
		if(!GameVar.MISSION25){
			if(GameVar.MISSION24){
				lock25.SetActive(false);
				button_txt25.gameObject.SetActive(true);
				button_txt25.text = "다음미션보기";
				M25_Image.sprite = GetSprite("portal_level");
			}else{
				lock25.SetActive(true);
				content_txt25.text = "다음 미션을 향하여..";
			}
		}else{
			lock25.SetActive(false);
			button_txt25.gameObject.SetActive(true);
			button_txt25.text = "미션완료";
			M25_Image.sprite = GetSprite("portal_level");
		}
	}

	/// <summary>
	/// Mission 1 completes when GameVar.BASE_T is true. It has no lock check because it is always
	/// open, and once MISSION01 is set, further presses do nothing. The flag is set before
	/// RefreshInfo so the redraw already opens mission 2, and Save runs last so it stores the new
	/// flag.
	/// </summary>
	public void btn01(){
		if(!GameVar.MISSION01){
			//mission
			//베이스를 만들어야 완료
			if(GameVar.BASE_T){
				GameVar.MISSION01 = true;
				AlertSuccess("미션 클리어!");
				RefreshInfo();
				// The same ZombieGround.BoxSetting call follows success on missions 4, 8 and 11.
				aZombieGround.BoxSetting();
				GameVar.Save();
			}else{
				Alert("현재 미션을 아직 완료하지 못했어요.");
			}
		}
	}

	public void btn02(){
		// From mission 2 on, a handler needs both that its mission is not yet done and that its
		// lock is off, so a mission cannot be completed before its predecessor even when its own
		// condition already holds. The lock state comes from the last RefreshInfo.
		if(!GameVar.MISSION02 && !lock02.activeSelf){
			//mission
			//상자 확인해야 완료
			if(GameVar.PAPER_ZOMBIE01_READ){
				GameVar.MISSION02 = true;
				AlertSuccess("미션 클리어!");
				RefreshInfo();
				GameVar.Save();
			}else{
				Alert("현재 미션을 아직 완료하지 못했어요.");
			}
		}
	}

	public void btn03(){
		if(!GameVar.MISSION03 && !lock03.activeSelf){
			//mission
			//집을 제작해야 완료
			if(GameVar.HOUSE01){
				GameVar.MISSION03 = true;
				AlertSuccess("미션 클리어!");
				RefreshInfo();
				GameVar.Save();
			}else{
				Alert("현재 미션을 아직 완료하지 못했어요.");
			}
		}
	}

	public void btn04(){
		if(!GameVar.MISSION04 && !lock04.activeSelf){
			//mission
			//좀비 10 마리 잡아야 완료
			if(GameVar.ZOMBIE_KILL >= killsu){
				// Reached only when ZOMBIE_KILL is at least killsu (inclusive): with killsu at 10,
				// 9 kills fail and 10 pass.
				GameVar.MISSION04 = true;
				AlertSuccess("미션 클리어!");
				RefreshInfo();
				aZombieGround.BoxSetting();
				GameVar.Save();
			}else{
				Alert("현재 미션을 아직 완료하지 못했어요.");
			}
		}
	}

	public void btn05(){
		if(!GameVar.MISSION05 && !lock05.activeSelf){
			//mission
			//쪽지채크로 완료
			if(GameVar.PAPER_ZOMBIE02_READ){
				GameVar.MISSION05 = true;
				AlertSuccess("미션 클리어!");
				RefreshInfo();
				GameVar.Save();
			}else{
				Alert("현재 미션을 아직 완료하지 못했어요.");
			}
		}
	}

	public void btn06(){
		if(!GameVar.MISSION06 && !lock06.activeSelf){
			//mission
			//포탈 기발로 완료
			if(GameVar.GITBAL){
				GameVar.MISSION06 = true;
				AlertSuccess("미션 클리어!");
				RefreshInfo();
				GameVar.Save();
			}else{
				Alert("현재 미션을 아직 완료하지 못했어요.");
			}
		}
	}

	public void btn07(){
		if(!GameVar.MISSION07 && !lock07.activeSelf){
			//mission
			//벽을 무너뜨려야 완료 
			if(GameVar.WALL01_BREAK){
				GameVar.MISSION07 = true; 
				// Missions 7 and 11 each add one to GOLD_ITEM before TouchManager.SetBooster is
				// called, and the later Save stores the raised count. The reward is granted even
				// if the popup was already showing and the message is skipped.
				AlertSuccess("미션 클리어!\n골드 부스터1개 지급!");
				GameVar.GOLD_ITEM++;
				aTouchManager.SetBooster();
				RefreshInfo();
				GameVar.Save();
			}else{
				Alert("현재 미션을 아직 완료하지 못했어요.");
			}
		}
	}

	public void btn08(){
		if(!GameVar.MISSION08 && !lock08.activeSelf){
			//mission
			if(GameVar.BOSS_Z){
				GameVar.MISSION08 = true;
				AlertSuccess("미션 클리어!");
				RefreshInfo();
				aZombieGround.BoxSetting();
				GameVar.Save();
			}else{
				Alert("현재 미션을 아직 완료하지 못했어요.");
			}
		}
	}

	public void btn09(){
		if(!GameVar.MISSION09 && !lock09.activeSelf){
			//mission
			if(GameVar.PAPER_ZOMBIE03_READ){
				GameVar.MISSION09 = true;
				AlertSuccess("미션 클리어!");
				RefreshInfo();
				GameVar.Save();
			}else{
				Alert("현재 미션을 아직 완료하지 못했어요.");
			}
		}
	}

	public void btn10(){
		if(!GameVar.MISSION10 && !lock10.activeSelf){
			//mission
			if(GameVar.WALL_WATER_BREAK){
				GameVar.MISSION10 = true;
				AlertSuccess("미션 클리어!");
				RefreshInfo();
				GameVar.Save();
			}else{
				Alert("현재 미션을 아직 완료하지 못했어요.");
			}
		}
	}

	public void btn11(){
		if(!GameVar.MISSION11 && !lock11.activeSelf){
			//mission
			//홍수가 지나가야 완료
			if(GameVar.HONGSU_ESCAPE){
				GameVar.MISSION11 = true;
				AlertSuccess("미션 클리어!\n골드 부스터1개 지급!");
				GameVar.GOLD_ITEM++;
				aTouchManager.SetBooster();
				aZombieGround.BoxSetting();
				RefreshInfo();
				GameVar.Save();
			}else{
				Alert("현재 미션을 아직 완료하지 못했어요.");
			}
		}
	}

	public void btn12(){
		if(!GameVar.MISSION12 && !lock12.activeSelf){
			//mission
			//쪽지채크로 완료
			if(GameVar.PAPER_ZOMBIE04_READ){
				GameVar.MISSION12 = true;
				AlertSuccess("미션 클리어!");
				RefreshInfo();
				GameVar.Save();
			}else{
				Alert("현재 미션을 아직 완료하지 못했어요.");
			}
		}
	}

	public void btn13(){
		if(!GameVar.MISSION13 && !lock13.activeSelf){
			//mission
			//동굴여자를 만나야됨
			if(GameVar.MEET_CAVE_IN_GIRL){
				GameVar.MISSION13 = true;
				AlertSuccess("미션 클리어!");
				RefreshInfo();
				GameVar.Save();
			}else{
				Alert("현재 미션을 아직 완료하지 못했어요.");
			}
		}
	}

	public void btn14(){
		if(!GameVar.MISSION14 && !lock14.activeSelf){
			//mission
			//찾아가서 고민을해결해어야 완료
			if(GameVar.MEET_ZOMBIE_MASTER){
				GameVar.MISSION14 = true;
				AlertSuccess("미션 클리어!");
				RefreshInfo();
				GameVar.Save();
			}else{
				Alert("현재 미션을 아직 완료하지 못했어요.");
			}
		}
	}

	public void btn15(){
		if(!GameVar.MISSION15 && !lock15.activeSelf){
			//mission
			//포탈이랑만나야함 ground_portal
			if(GameVar.DDANG_NAME.Equals("ground_portal") || GameVar.DDANG_NAME.Equals("ground_depence") ){
				// Reached while DDANG_NAME is either "ground_portal" or "ground_depence", so the
				// check still succeeds after DDANG_NAME has moved on to "ground_depence".
				GameVar.MISSION15 = true;
				AlertSuccess("미션 클리어!");
				RefreshInfo();
				GameVar.Save();
			}else{
				Alert("현재 미션을 아직 완료하지 못했어요.");
			}
		}
	}

	public void btn16(){
		if(!GameVar.MISSION16 && !lock16.activeSelf){
			//mission
			//쪽지채크로 완료 
			if(GameVar.PAPER_PORTAL_READ){
				GameVar.MISSION16 = true;
				AlertSuccess("미션 클리어!");
				RefreshInfo();
				GameVar.Save();
			}else{
				Alert("현재 미션을 아직 완료하지 못했어요.");
			}
		}
	}

	public void btn17(){
		if(!GameVar.MISSION17 && !lock17.activeSelf){
			//mission
			//포탈을 골라서 다음으로 이동
			if(GameVar.DDANG_NAME.Equals("ground_depence")){
				// Only "ground_depence" counts for mission 17. On success,
				// DepenceGround.BoxSetting is called before the redraw.
				GameVar.MISSION17 = true;
				AlertSuccess("미션 클리어!");
				aDepenceGround.BoxSetting();
				RefreshInfo();
				GameVar.Save();
			}else{
				Alert("현재 미션을 아직 완료하지 못했어요.");
			}
		}
	}

	public void btn18(){
		if(!GameVar.MISSION18 && !lock18.activeSelf){
			//mission
			//쪽지채크로 완료 
			if(GameVar.PAPER_DEPENCE01_READ){
				GameVar.MISSION18 = true;
				AlertSuccess("미션 클리어!");
				RefreshInfo();
				GameVar.Save();
			}else{
				Alert("현재 미션을 아직 완료하지 못했어요.");
			}
		}
	}

	public void btn19(){
		if(!GameVar.MISSION19 && !lock19.activeSelf){
			//mission
			if(GameVar.DEPENCE_WAVE_NUM > 3){
				// Reached only when DEPENCE_WAVE_NUM is greater than 3 (strict): a wave number of
				// 3 fails and 4 passes.
				GameVar.MISSION19 = true;
				AlertSuccess("미션 클리어!");
				RefreshInfo();
				GameVar.Save();
			}else{
				Alert("현재 미션을 아직 완료하지 못했어요.");
			}
		}
	}

	public void btn20(){
		if(!GameVar.MISSION20 && !lock20.activeSelf){
			//mission
			if(GameVar.MANHOLE_OPNE){
				GameVar.MISSION20 = true;
				AlertSuccess("미션 클리어!");
				RefreshInfo();
				GameVar.Save();
			}else{
				Alert("현재 미션을 아직 완료하지 못했어요.");
			}
		}
	}

	public void btn21(){
		if(!GameVar.MISSION21 && !lock21.activeSelf){
			//mission
			//쪽지채크로 완료 
			if(GameVar.PAPER_DEPENCE_LAST_READ){
				// OpenNextPotal runs only on this success path, before the popup and the redraw,
				// so it is triggered by the button press once the last paper flag is set.
				GameVar.MISSION21 = true;
				aDepenceGround.OpenNextPotal();
				AlertSuccess("미션 클리어!");
				RefreshInfo();
				GameVar.Save();
			}else{
				Alert("현재 미션을 아직 완료하지 못했어요.");
			}
		}
	}

	public void btn22(){
		if(!GameVar.MISSION22 && !lock22.activeSelf){
			//mission
			if(GameVar.DDANG_NAME.Equals("ground_water")){
				// Reached once DDANG_NAME equals "ground_water". Equals is case-sensitive, so the
				// name must match exactly.
				GameVar.MISSION22 = true;
				AlertSuccess("미션 클리어!");
				RefreshInfo();
				GameVar.Save();
			}else{
				Alert("현재 미션을 아직 완료하지 못했어요.");
			}
		}
	}

	public void btn23(){
		if(!GameVar.MISSION23 && !lock23.activeSelf){
			//mission
			if(GameVar.PAPER_WATER01_READ){
				GameVar.MISSION23 = true;
				AlertSuccess("미션 클리어!");
				RefreshInfo();
				GameVar.Save();
			}else{
				Alert("현재 미션을 아직 완료하지 못했어요.");
			}
		}
	}

	public void btn24(){
		if(!GameVar.MISSION24 && !lock24.activeSelf){
			//mission
			if(GameVar.KEY_WATER_DOOR){
				GameVar.MISSION24 = true;
				AlertSuccess("미션 클리어!");
				RefreshInfo();
				GameVar.Save();
			}else{
				Alert("현재 미션을 아직 완료하지 못했어요.");
			}
		}
	}

	public void btn25(){
		// Mission 25 only shows the success popup once its lock is off. It sets no flag and calls
		// neither RefreshInfo nor Save, so pressing it again repeats the popup whenever the popup
		// is not already showing.
		if(!lock25.activeSelf){
			AlertSuccess("집으로 가즈아!!");
		}
	}

	/// <summary>
	/// List.Find returns the first sprite whose name equals s, or null when none matches. A null
	/// result becomes the image's sprite in RefreshInfo.
	/// </summary>
	public Sprite GetSprite(string s){
		return ItemSprite.Find(delegate(Sprite d) { return d.name == s; });
	}



	/// <summary>
	/// Shows a failure message with the "not_money" sound. If the popup is already showing, both
	/// the sound and the message are skipped, so rapid presses do not stack messages.
	/// </summary>
	private void Alert(string s){
		if(!MomentMessagePopObj.activeSelf)
		{	
			SoundManager.GetInstance.PlaySound("not_money",false);
			MomentMessagePopObj.SetActive(true);
			// The popup is activated before SendMessage because Unity does not deliver SendMessage
			// to inactive objects. The call then invokes a SetText method on the popup's
			// components with the message string.
			MomentMessagePopObj.SendMessage("SetText",s);
		}
	}

	/// <summary>
	/// Same as Alert except for the "clear" sound. Handlers call it before RefreshInfo and Save, so
	/// a skipped popup does not stop the mission from being recorded.
	/// </summary>
	private void AlertSuccess(string s){
		if(!MomentMessagePopObj.activeSelf)
		{
			SoundManager.GetInstance.PlaySound("clear",false);
			MomentMessagePopObj.SetActive(true);
			MomentMessagePopObj.SendMessage("SetText",s);
		}
	}

	/// <summary>
	/// Shortens a number to its leading digits plus a unit suffix for 10^4, 10^8, 10^12 or 10^16,
	/// cutting off the remaining digits rather than rounding. The tests run from smallest unit to
	/// largest, and each later match overwrites rs, so the largest fitting unit wins. For 1234567
	/// (7 digits) only the first test passes, giving "123만". For 123456789 (9 digits) the first two
	/// pass and the result ends as "1억".
	/// </summary>
	private string Literal(long m){
		
		// Numbers under five digits match none of the tests and come back as this empty string.
		// The "##" format also turns 0 into an empty string.
		string rs = string.Empty;
		// Each test formats m again. For a 17-digit value such as 12345678901234567, all four
		// tests pass and only the last assignment remains, "1경".
		if(m.ToString("##").Length>=5){ rs = m.ToString("##").Substring(0,m.ToString("##").Length-4)+"만"; }
		if(m.ToString("##").Length>=9){ rs = m.ToString("##").Substring(0,m.ToString("##").Length-8)+"억"; }
		if(m.ToString("##").Length>=13){ rs = m.ToString("##").Substring(0,m.ToString("##").Length-12)+"조"; }
		if(m.ToString("##").Length>=17){ rs = m.ToString("##").Substring(0,m.ToString("##").Length-16)+"경"; }
		
		return rs;
	}
}

using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using UnityEngine.UI;
using DG.Tweening;

public class ThikingStory : MonoBehaviour {
	UIManager aUIManager;
	
	public GameObject TalkBox;
	public GameObject TalkBox01;
	
	/// <summary>
	/// Line position inside the current scene; each scene's closing case resets it to 0.
	/// </summary>
	int index;
	/// <summary>
	/// True from a scene's first line until its last; Update ignores touches while it is false.
	/// </summary>
	bool START;
	/// <summary>
	/// Scene chosen by the last ThinkingStart call, 0 to 4; any other value shows no dialog.
	/// </summary>
	int selected;
	
	public GameObject Portal;
	
	public GameObject sorry_obj;

	void Start () {
		aUIManager = GameObject.FindGameObjectWithTag("ui_manager").GetComponent<UIManager>();
		
		if(PlayerPrefs.GetInt("first_portal", 0) == 0){
			//처음 한번만 이동버튼을 가림
			aUIManager.HideMoveButton();
			
			// The flag is written before the coroutine runs, so the intro does not replay on the
			// next load even if this one is left early.
			PlayerPrefs.SetInt("first_portal", 1);
			// selected is still 0 here, so this opens the first scene after a 0.5 second delay.
			StartCoroutine(ThinkingStart(selected, 0.5f));
		}
		else{
			if(GameVar.GAME_END){
				Portal.SetActive(false);
			}
			else{
				Portal.SetActive(true);
			}
		}
		
		// On later loads this shows sorry_obj again once scene 3 has stored its flag.
		if(!GameVar.LAST_UPDATE){
			if(PlayerPrefs.GetInt("sorry_obj", 0) == 1){
				sorry_obj.SetActive(true);
			}
		}
	}
	
	public void DestroyRoomPortal(){
		Portal.SetActive(false);
	}
	
	/// <summary>
	/// Public coroutine entry: it waits time seconds, then shows the current index of the chosen
	/// scene, so any component can start a scene after a delay.
	/// </summary>
	public IEnumerator ThinkingStart(int select, float time){
		yield return new WaitForSeconds(time);
		
		selected = select;
		switch(selected){
		case 0:	//현실
			TalkBox01.SetActive(true);
			incase01();
			break;
		case 1:	//판타지
			TalkBox01.SetActive(true);
			incase02();
			break;
		case 2:	//우주선
			TalkBox01.SetActive(true);
			incase03();
			break;
		case 3:	//바다
			TalkBox01.SetActive(true);
			incase04();
			break;
		case 4:	//감옥
			TalkBox01.SetActive(true);
			incase05();
			break;	
		}
	}
	
	/// <summary>
	/// Immediate overload used for advancing; it activates TalkBox01 before the scene method runs,
	/// so a closing case's SetActive(false) is what finally holds.
	/// </summary>
	void ThinkingStart(int select){
		selected = select;
		switch(selected){
		case 0:	//현실
			TalkBox01.SetActive(true);
			incase01();
			break;
		case 1:	//판타지
			TalkBox01.SetActive(true);
			incase02();
			break;
		case 2:	//우주선
			TalkBox01.SetActive(true);
			incase03();
			break;
		case 3:	//바다
			TalkBox01.SetActive(true);
			incase04();
			break;
		case 4:	//감옥
			TalkBox01.SetActive(true);
			incase05();
			break;
		}
	}
	
	void incase01(){
		switch(index){
		case 0:
			START = true;
			GameVar.TALK = true;
			SetText01("안녕? 오랜만이네? 너덕분에 나 정말 부자됐어~");
			break;
		case 1:
			SetText01("건물주도 됐고.. 우주 화성도 가보고..사업해서 사장님도 돼고..");
			break;
		case 2:
			SetText01("지금은 재산만 100억대야ㅋㅋ 이게 다 너 덕분이지 뭐겠니..");
			break;
		case 3:
			SetText01("너가 날 시리즈 1,2,3에서 열심히 키워줘서 이렇게 된거지.. 항상 감사해..");
			break;
		case 4:
			SetText01("근데.. 요즘 우울증에 빠진것같아.. 모든걸 다 이루고보니.. 허무함이 크게 밀려오고 있어..");
			break;
		case 5:
			SetText01("이젠 돈도 그리 중요치않아.. 그래서 말인데,, 요즘 나 흑마법을 배우고 있어..");
			break;
		case 6:
			SetText01("알아 이런거 하면 안된다는걸.. 근데 낙이 없어서말야ㅜㅜ.. 어제는 흑마법을 하다가 포탈을 불러낼수 있는 주문이 있더라고!");
			break;
		case 7:
			SetText01("어디로 가는 포탈인지는 모르지만, 나 미지의 세계로 한번 떠나보고 싶어! 너만 같이 가준다면 말야!");
			break;
		case 8:
			SetText01("다시 돌아올수 있을지는 장담못해! 하지만 넌 언제나 나의 수호자였어.. 김덕봉시리즈 내내..");
			break;
		case 9:
			SetText01("지금 포탈 불러내볼테니.. 한번 같이 들어가볼래?");
			break;
		// The last line of scene 0 shows the portal and restores the move buttons hidden in Start.
		case 10:
			SoundManager.GetInstance.PlaySound("portal", false);
			
			Portal.SetActive(true);
			
			START = false;
			GameVar.TALK = false;
			TalkBox01.SetActive(false);
			index = 0;
			
			aUIManager.ShowMoveButton();
			break;
		}
	}
	void incase02(){
		switch(index){
		case 0:
			START = true;
			GameVar.TALK = true;
			SetText01("헉! 여긴 어디지?? 뭐야 이곳은....");
			break;
		case 1:
			SetText01("아냐 이건 아냐!! 나 그냥 집으로 돌아갈래!!! 내가 미쳤지.. 여긴어디야!!");
			break;
		case 2:
			SetText01("나좀 집으로 돌아가게 해줘ㅜㅜ 응? 너가 도와줄거지??");
			break;
		case 3:
			SetText01("너가 하란대로 다할께 빨리 나좀 이곳에서 꺼내줘...");
			break;
		case 4:
			START = false;
			GameVar.TALK = false;
			TalkBox01.SetActive(false);
			index = 0;
			break;
		}
	}
	void incase03(){
		switch(index){
		case 0:
			START = true;
			GameVar.TALK = true;
			SetText01("이곳은 또 어디야.. 음...고요하구만...");
			break;
		case 1:
			SetText01("내 와이프랑 딸은 뭐하고 있을까.. 보고싶다..");
			break;
		case 2:
			SetText01("엄청나게 벌어둔 돈 쓰지도 못하고, 이게 뭐야...");
			break;
		case 3:
			SetText01("자! 힘내서 언릉 탈출하자.. 가족의 품으로 가야지!");
			break;
		case 4:
			START = false;
			GameVar.TALK = false;
			TalkBox01.SetActive(false);
			index = 0;
			break;
		}
	}
	void incase04(){
		switch(index){
		case 0:
			START = true;
			GameVar.TALK = true;
			SetText01("헉 뭐야 여긴!! 사방이 물이잖아..");
			break;
		case 1:
			SetText01("너네 정말 너무한다!!!!! 나보고 이제 어떡하라고!!");
			break;
		case 2:
			SetText01("나 김덕봉 이대로 죽지않아!!!!");
			break;
		case 3:
			SetText01("ㅜㅜ 근데 이제 어쩌지....");
			break;
		case 4:
			START = false;
			GameVar.TALK = false;
			TalkBox01.SetActive(false);
			index = 0;
			
			
			// Scene 3 ends by showing sorry_obj and storing sorry_obj as 1, which makes Start show
			// it again while GameVar.LAST_UPDATE is false.
			if(!GameVar.LAST_UPDATE){
				sorry_obj.SetActive(true);
				
				if(PlayerPrefs.GetInt("sorry_obj", 0) == 0){
					PlayerPrefs.SetInt("sorry_obj", 1);
				}
			}
			break;
		}
	}
	void incase05(){
		switch(index){
		case 0:
			START = true;
			GameVar.TALK = true;
			SetText01("ㅜㅜ 드디어!!! 집에 왔다.. 여기 집맞지? ㅜㅜ 엉엉엉..");
			break;
		case 1:
			SetText01("너무 너무 힘들었다.. 떡랑고.. 다신 듣고싶지 않은 이름이야...");
			break;
		case 2:
			SetText01("ㅜㅜ 다신 흑마술에 손대지 말아야 겠다.. 난 왜 가족을 놔두고 흑마술에 손을 댔을까..");
			break;
		case 3:
			SetText01("가족을 만나러 가야겠다.. 부인과 딸이 너무 보고싶다.ㅜㅜ 가서 떡랑고 이야기도 해줘야지..");
			break;
		case 4:
			SetText01("아 맞다.. 제일 고마운 사람은 나와 함께해준 당신이야... 너무 고마워..");
			break;
		case 5:
			SetText01("당신의 노동력과 강한 손가락이 아니였으면, 난 떡랑고에서 죽었을거야..");
			break;
		case 6:
			SetText01("앞으로 나올 김덕봉시리즈도 나와 함께 해줄거지?? 정말 고마워~~^^");
			break;
		case 7:
			START = false;
			GameVar.TALK = false;
			TalkBox01.SetActive(false);
			index = 0;
			break;
		}
	}
	
	/// <summary>
	/// OK button of the talk box; index is advanced before the scene reruns, so the line after the
	/// current one is shown.
	/// </summary>
	public void TalkBox01_ok(){
		SoundManager.GetInstance.PlaySound("button", false);
		
		index ++;
		ThinkingStart(selected);
	}
	
	void SetText01(string s){
		TalkBox01.SendMessage("SetText", s);
	}
	
	void SetText(string s){
		TalkBox.transform.FindChild("txt").gameObject.GetComponent<Text>().text = s;
	}
	
	void Update () {
		// A began touch advances the dialog only while a scene is running and TalkBox01 is hidden;
		// either check returns from the whole Update, not just from this touch.
		for(int i = 0; i<Input.touchCount; i++){
			if(Input.GetTouch(i).phase == TouchPhase.Began){
				if(!START){
					return;
				}
				
				if(TalkBox01.activeSelf){
					return;
				}
				
				index ++;
				ThinkingStart(selected);
			}
		}
	}
}

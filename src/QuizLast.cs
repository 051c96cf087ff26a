/*
 * Keypad quiz popup for the water ground, whose correct code opens that ground's quiz door. Each
 * digit is appended and the whole text is compared with the code; on a match
 * GameVar.QUIZ_LAST_OPEN is set and saved, WaterGround.OpenQuizDoor runs and the popup closes.
 * Hint costs 10 boosters and Answer costs 2 gold boosters, each only until its _LAST flag is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuizLast : MonoBehaviour {
	TouchManager aTouchManager;
	BackManager aBackManager;
	WaterGround aWaterGround;
	
	Text answer_txt;
	
	void Awake () {
		aBackManager = GameObject.FindGameObjectWithTag("back_manager").GetComponent<BackManager>();
		aWaterGround = GameObject.FindGameObjectWithTag("ground_water").GetComponent<WaterGround>();
		aTouchManager = GameObject.FindGameObjectWithTag("touch_manager").GetComponent<TouchManager>();
		
		answer_txt = transform.FindChild("answer").gameObject.GetComponent<Text>();
	}
	
	void OnEnable () {
		answer_txt.text = "?";
	}
	
	public void Number(string num){
		// The entry stops growing once it is over 10 characters; Del or reopening the popup resets
		// it to ?.
		if(answer_txt.text.Length > 10){
			return;
		}
		
		SoundManager.GetInstance.PlaySound("button", false);
			
		if(answer_txt.text.Equals("?")){
			answer_txt.text = string.Empty;
		}
		
		// Example: after 3 the text is 3, after 2 it is 32 and matches; a wrong start such as 31
		// can never match until Del.
		answer_txt.text += num;
		if(answer_txt.text.Equals("32")){
			aBackManager.AlertSuccess("정답입니다! 문이열렸습니다!");
			
			GameVar.QUIZ_LAST_OPEN = true;
			aWaterGround.OpenQuizDoor();
			GameVar.Save();
			
			x();
		}
	}
	
	public void Del(){
		SoundManager.GetInstance.PlaySound("button", false);
		
		answer_txt.text = "?";
	}
	
	public void x(){
		SoundManager.GetInstance.PlaySound("button", false);
		
		gameObject.SetActive(false);
	}
	
	public void Hint(){
		SoundManager.GetInstance.PlaySound("button", false);
		
		if(!GameVar.ADMIN_QUIZ_HINT_LAST){
			if(GameVar.ITEM >= 10){
				GameVar.ADMIN_QUIZ_HINT_LAST = true;
				GameVar.ITEM -= 10;
				
				aTouchManager.SetBooster();
				
				aBackManager.AlertSuccess("힌트: 더하기빼기곱하기");
			}
			else{
				aBackManager.Alert("부스터가 모자릅니다!");
			}
		}
		else{
			aBackManager.AlertSuccess("힌트: 더하기빼기곱하기");
		}
	}
	
	public void Answer(){
		SoundManager.GetInstance.PlaySound("button", false);
		
		if(!GameVar.ADMIN_QUIZ_ANSWER_LAST){
			if(GameVar.GOLD_ITEM >= 2){
				GameVar.ADMIN_QUIZ_ANSWER_LAST = true;
				GameVar.GOLD_ITEM -= 2;
				
				aTouchManager.SetBooster();
				
				aBackManager.AlertSuccess("정답: 32");
			}
			else{
				aBackManager.Alert("골드 부스터가 모자릅니다!");
			}
		}
		else{
			aBackManager.AlertSuccess("정답: 32");
		}
	}
}

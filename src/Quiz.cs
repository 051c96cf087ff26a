/*
 * Runs a keypad quiz popup whose correct code opens a door on the depence ground. Number appends
 * each digit to the answer text and checks it; on a match it sets and saves GameVar.QUIZ_OPEN,
 * calls DepenceGround.OpenQuizDoor and closes the popup. Hint and Answer charge boosters once,
 * remembered by a GameVar flag, and afterwards show their text for free.
 */
using UnityEngine;
using UnityEngine.UI;

public class Quiz : MonoBehaviour {
	TouchManager aTouchManager;
	BackManager aBackManager;
	DepenceGround aDepenceGround;
	
	Text answer_txt;

	void Awake () {
		aBackManager = GameObject.FindGameObjectWithTag("back_manager").GetComponent<BackManager>();
		aDepenceGround = GameObject.FindGameObjectWithTag("ground_depence").GetComponent<DepenceGround>();
		aTouchManager = GameObject.FindGameObjectWithTag("touch_manager").GetComponent<TouchManager>();
		
		answer_txt = transform.FindChild("answer").gameObject.GetComponent<Text>();
	}
	
	void OnEnable () {
		// Each opening starts from the ? placeholder, so a partial entry does not carry over.
		answer_txt.text = "?";
	}
	
	public void Number(string num){
		// Past 10 characters, input is ignored silently, without the button sound.
		if(answer_txt.text.Length > 10){
			return;
		}
		
		SoundManager.GetInstance.PlaySound("button", false);
		
		// The placeholder is cleared before the first digit so it does not become part of the
		// code.
		if(answer_txt.text.Equals("?")){
			answer_txt.text = string.Empty;
		}
		
		answer_txt.text += num;
		if(answer_txt.text.Equals("13112221")){
			aBackManager.AlertSuccess("정답입니다! 문이열렸습니다!");
			
			GameVar.QUIZ_OPEN = true;
			aDepenceGround.OpenQuizDoor();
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
		
		if(!GameVar.ADMIN_QUIZ_HINT){
			if(GameVar.ITEM >= 10){
				GameVar.ADMIN_QUIZ_HINT = true;
				GameVar.ITEM -= 10;
				
				aTouchManager.SetBooster();
				
				aBackManager.AlertSuccess("힌트: 11 -> 1개있다. 1이");
			}
			else{
				aBackManager.Alert("부스터가 모자릅니다!");
			}
		}
		else{
			aBackManager.AlertSuccess("힌트: 11 -> 1개있다. 1이");
		}
	}
	
	public void Answer(){
		SoundManager.GetInstance.PlaySound("button", false);
		
		if(!GameVar.ADMIN_QUIZ_ANSWER){
			if(GameVar.GOLD_ITEM >= 2){
				GameVar.ADMIN_QUIZ_ANSWER = true;
				GameVar.GOLD_ITEM -= 2;
				
				aTouchManager.SetBooster();
				
				aBackManager.AlertSuccess("정답: 13112221");
			}
			else{
				aBackManager.Alert("골드 부스터가 모자릅니다!");
			}
		}
		else{
			aBackManager.AlertSuccess("정답: 13112221");
		}
	}
}

/*
 * A shop panel that sells two abilities, sitting and swimming, by spending GameVar.Money and
 * setting the matching GameVar flag. Each time the panel is enabled it rewrites its labels, and
 * the buttons refresh them again after a purchase. A label shows the completed text once the
 * ability is owned, or else the price in Korean large-number units. The managers found in Start
 * are used only by the buttons, so RefreshInfo can run safely from OnEnable, even before Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class CtrMyWastItemRect : MonoBehaviour {

	
	private BackManager aBackManager;
	private UIManager aUIManager;
	
	public Text content_txt01;
	public Text content_txt02;

	public Text button_txt01;
	public Text button_txt02;

    /// <summary>
    /// Prices are long because both exceed int's range; price_swim alone is over four times
    /// int.MaxValue.
    /// </summary>
    private long price_sit = 2000000000;
    private long price_swim = 8500000000;

	// Use this for initialization
	void Start () {
	
		aBackManager = GameObject.FindGameObjectWithTag ("back_manager").GetComponent<BackManager> ();
		aUIManager = GameObject.FindGameObjectWithTag ("ui_manager").GetComponent<UIManager> ();

	}
	
	void OnEnable () {

		RefreshInfo ();

	}

	void RefreshInfo(){
	
		content_txt01.text = "앉기능력개발 - 김덕봉이 앉을수 있다!";
		content_txt02.text = "수영능력개발 - 김덕봉이 수영할수 있다!";
		
		if(GameVar.SIT_AVILATY){
			button_txt01.text = "개발완료";
		}else{
			button_txt01.text = Literal(price_sit) + "원";
		}
		
		if(GameVar.SWIM_AVILATY){
			button_txt02.text = "개발완료";
		}else{
			button_txt02.text = Literal(price_swim) + "원";
		}

	}

	/// <summary>
	/// An owned ability returns silently, so a second click costs nothing.
	/// </summary>
	public void btn01(){ 
	
		if(GameVar.SIT_AVILATY){
			return;
		}
		
		if (GameVar.Money >= price_sit) {
			GameVar.Money -= price_sit;
			GameVar.SIT_AVILATY = true;
			RefreshInfo();
			aUIManager.SetArrow();
			aBackManager.AlertSuccess("앉기능력 개발완료!");
		} else {
			aBackManager.Alert("돈이 없어요!");
		}
		
	}
	
	public void btn02(){ 
		
		// This gate comes before the ownership check, so the alert shows even if swimming is
		// somehow already set.
		if(!GameVar.LAST_UPDATE){
			aBackManager.Alert("아직 기능을 구매할수 없습니다.");
			return;
		}
	
		if(GameVar.SWIM_AVILATY){
			return;
		}
		
		if (GameVar.Money >= price_swim) {
			GameVar.Money -= price_swim;
			GameVar.SWIM_AVILATY = true;
			RefreshInfo();
			aBackManager.AlertSuccess("수영능력 개발완료!");
		} else {
			aBackManager.Alert("돈이 없어요!");
		}
		
	}


	/// <summary>
	/// Keeps only the digits above the largest 10^4-based unit and drops the rest. For example,
	/// 2000000000 has 10 digits, so it becomes "20" plus the 억 unit, and 8500000000 becomes "85"
	/// plus 억. Values under 5 digits stay as plain digits.
	/// </summary>
	private string Literal(long m){
		
		string temp = "" + m;
		
		// Each later check overwrites temp, so the largest unit that fits wins.
		if(m.ToString("##").Length >= 5){
			temp = ((m.ToString("##")).Substring(0, (m.ToString("##")).Length-4)) + "만";
		}
		
		if(m.ToString("##").Length >= 9){
			temp = ((m.ToString("##")).Substring(0, (m.ToString("##")).Length-8)) + "억";
		}
		
		if(m.ToString("##").Length >= 13){
			temp = ((m.ToString("##")).Substring(0, (m.ToString("##")).Length-12)) + "조";
		}
		
		
		if(m.ToString("##").Length >= 17){
			temp = ((m.ToString("##")).Substring(0, (m.ToString("##")).Length-16)) + "경";
		}
		
		return temp;
		
	}

}

/*
 * Shows twelve one-time gift purchases, two per colored soul, and lets the player buy each one
 * with in-game money. Start finds BackManager and EarnManager by tag and then calls refresh, which
 * fills each row's description and shows either its price or a done label, depending on the
 * matching static GameVar gift flag. Each buttonNN handler checks, in order, its gift flag, the
 * matching soul's level and GameVar.Money. On success it deducts the price, sets the flag, calls
 * EarnManager.SetItems, shows a success alert and refreshes the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class CtrGettemRect : MonoBehaviour {

	/// <summary>
	/// Looked up in Start and used for every alert, so no button handler can run correctly before
	/// Start has finished.
	/// </summary>
	BackManager aBackManager;
	/// <summary>
	/// Receives SetItems after every purchase, once the new gift flag is already true.
	/// </summary>
	EarnManager aEarnManager;

	/// <summary>
	/// Assigned in the Inspector, and index NN ties together contentNN_txt, priceNN_txt,
	/// base_priceNN and buttonNN. Odd indices are the hat gift and even indices the tuxedo gift,
	/// for the souls red, orange, yellow, green, blue and purple in that order.
	/// </summary>
	public Text content01_txt,content02_txt,content03_txt,content04_txt,content05_txt,content06_txt,content07_txt,content08_txt,content09_txt,content10_txt,content11_txt,content12_txt;
	public Text price01_txt, price02_txt, price03_txt, price04_txt, price05_txt, price06_txt, price07_txt, price08_txt, price09_txt, price10_txt, price11_txt, price12_txt;

	/// <summary>
	/// Prices are compared with GameVar.Money and subtracted from it as whole values. For display
	/// they pass through Literal, so 5000000 is shown as "500만".
	/// </summary>
	long base_price01 = 5000000L; // 5백만
	long base_price02 = 10000000L; // 1천만
	long base_price03 = 50000000L; // 5천만
	long base_price04 = 100000000L; // 1억
	long base_price05 = 200000000L; // 2억
	long base_price06 = 500000000L; // 5억
	long base_price07 = 500000000L; // 5억
	long base_price08 = 800000000L; // 8억
	long base_price09 = 1000000000L; // 10억
	long base_price10 = 1000000000L; // 10억
	long base_price11 = 3000000000L; // 30억
	long base_price12 = 5000000000L; // 50억

	void Start () {
		// If no object carries the tag, FindGameObjectWithTag returns null and the GetComponent
		// call throws, so both tagged objects must exist in the scene.
		aBackManager = GameObject.FindGameObjectWithTag("back_manager").GetComponent<BackManager> ();
		aEarnManager = GameObject.FindGameObjectWithTag("earn_manager").GetComponent<EarnManager> ();

		// The panel is refreshed only here and after a purchase, so changes that other code makes
		// to GameVar are not shown until one of those happens.
		refresh ();
	}

	/// <summary>
	/// Rewrites all twelve rows on every call. The descriptions never change, and only the price
	/// labels depend on state.
	/// </summary>
	void refresh(){
		content01_txt.text = "빨간영혼에게 모자선물.\n효능: 돈버는 양 30%증가!";
		content02_txt.text = "빨간영혼에게 턱시도선물.\n효능: 돈버는 양 30%증가!";
		content03_txt.text = "주황영혼에게 모자선물.\n효능: 돈버는 양 30%증가!";
		content04_txt.text = "주황영혼에게 턱시도선물.\n효능: 돈버는 양 30%증가!";
		content05_txt.text = "노랑영혼에게 모자선물.\n효능: 돈버는 양 30%증가!";
		content06_txt.text = "노랑영혼에게 턱시도선물.\n효능: 돈버는 양 30%증가!";
		content07_txt.text = "녹색영혼에게 모자선물.\n효능: 돈버는 양 30%증가!";
		content08_txt.text = "녹색영혼에게 턱시도선물.\n효능: 돈버는 양 30%증가!";
		content09_txt.text = "파랑영혼에게 모자선물.\n효능: 돈버는 양 30%증가!";
		content10_txt.text = "파랑영혼에게 턱시도선물.\n효능: 돈버는 양 30%증가!";
		content11_txt.text = "보라영혼에게 모자선물.\n효능: 돈버는 양 30%증가!";
		content12_txt.text = "보라영혼에게 턱시도선물.\n효능: 돈버는 양 30%증가!";

		// Once a flag is true, the row shows the done text in place of the price. This file only
		// ever sets the flags to true.
		if (GameVar.RED_GIFT_HAT) {
			price01_txt.text = "선물완료";
		} else {
			price01_txt.text = Literal(base_price01);
		}

		if (GameVar.RED_GIFT_JUNJANG) {
			price02_txt.text = "선물완료";
		} else {
			price02_txt.text = Literal(base_price02);
		}

		if (GameVar.ORANGE_GIFT_HAT) {
			price03_txt.text = "선물완료";
		} else {
			price03_txt.text = Literal(base_price03);
		}

		if (GameVar.ORANGE_GIFT_JUNJANG) {
			price04_txt.text = "선물완료";
		} else {
			price04_txt.text = Literal(base_price04);
		}

		if (GameVar.YELLO_GIFT_HAT) {
			price05_txt.text = "선물완료";
		} else {
			price05_txt.text = Literal(base_price05);
		}

		if (GameVar.YELLO_GIFT_JUNJANG) {
			price06_txt.text = "선물완료";
		} else {
			price06_txt.text = Literal(base_price06);
		}

		if (GameVar.GREEN_GIFT_HAT) {
			price07_txt.text = "선물완료";
		} else {
			price07_txt.text = Literal(base_price07);
		}

		if (GameVar.GREEN_GIFT_JUNJANG) {
			price08_txt.text = "선물완료";
		} else {
			price08_txt.text = Literal(base_price08);
		}

		if (GameVar.BLUE_GIFT_HAT) {
			price09_txt.text = "선물완료";
		} else {
			price09_txt.text = Literal(base_price09);
		}

		if (GameVar.BLUE_GIFT_JUNJANG) {
			price10_txt.text = "선물완료";
		} else {
			price10_txt.text = Literal(base_price10);
		}

		if (GameVar.PURPLE_GIFT_HAT) {
			price11_txt.text = "선물완료";
		} else {
			price11_txt.text = Literal(base_price11);
		}

		if (GameVar.PURPLE_GIFT_JUNJANG) {
			price12_txt.text = "선물완료";
		} else {
			price12_txt.text = Literal(base_price12);
		}
	}

	/// <summary>
	/// The guards run in a fixed order: an item already bought returns silently, a soul with level
	/// 0 or less raises an alert, and only then is money checked. For example, Money 4999999 is
	/// less than 5000000, so an alert shows and nothing changes, while Money 5000000 drops to 0 and
	/// sets the flag.
	/// </summary>
	public void button01(){
		if (GameVar.RED_GIFT_HAT) {
			return;
		}

		if (GameVar.RED_LEVEL <= 0) {
			aBackManager.Alert ("빨간영혼을 먼저 소환하세요!");
			return;
		}

		if (GameVar.Money >= base_price01) {
			SoundManager.GetInstance.PlaySound ("complete", false);

			// The flag is set before SetItems, so that call already sees the purchased gift.
			GameVar.Money -= base_price01;
			GameVar.RED_GIFT_HAT = true;
			aEarnManager.SetItems ();
			aBackManager.AlertSuccess ("선물완료!");
			// Switches this row's label from the price to the done text.
			refresh ();
		} else {
			aBackManager.Alert ("돈이 없어요!");
		}
	}

	/// <summary>
	/// Same flow as button01, and it checks the same RED_LEVEL, so both red gifts need the red soul
	/// summoned first.
	/// </summary>
	public void button02(){
		if (GameVar.RED_GIFT_JUNJANG) {
			return;
		}

		if (GameVar.RED_LEVEL <= 0) {
			aBackManager.Alert ("빨간영혼을 먼저 소환하세요!");
			return;
		}

		if (GameVar.Money >= base_price02) {
			SoundManager.GetInstance.PlaySound ("complete", false);

			GameVar.Money -= base_price02;
			GameVar.RED_GIFT_JUNJANG = true;
			aEarnManager.SetItems ();
			aBackManager.AlertSuccess ("선물완료!");
			refresh ();
		} else {
			aBackManager.Alert ("돈이 없어요!");
		}
	}

	/// <summary>
	/// Orange hat: it requires ORANGE_LEVEL above 0 and costs base_price03.
	/// </summary>
	public void button03(){
		if (GameVar.ORANGE_GIFT_HAT) {
			return;
		}

		if (GameVar.ORANGE_LEVEL <= 0) {
			aBackManager.Alert ("주황영혼을 먼저 소환하세요!");
			return;
		}

		if (GameVar.Money >= base_price03) {
			SoundManager.GetInstance.PlaySound ("complete", false);

			GameVar.Money -= base_price03;
			GameVar.ORANGE_GIFT_HAT = true;
			aEarnManager.SetItems ();
			aBackManager.AlertSuccess ("선물완료!");
			refresh ();
		} else {
			aBackManager.Alert ("돈이 없어요!");
		}
	}

	/// <summary>
	/// Orange tuxedo, with the same ORANGE_LEVEL guard as button03.
	/// </summary>
	public void button04(){
		if (GameVar.ORANGE_GIFT_JUNJANG) {
			return;
		}

		if (GameVar.ORANGE_LEVEL <= 0) {
			aBackManager.Alert ("주황영혼을 먼저 소환하세요!");
			return;
		}

		if (GameVar.Money >= base_price04) {
			SoundManager.GetInstance.PlaySound ("complete", false);

			GameVar.Money -= base_price04;
			GameVar.ORANGE_GIFT_JUNJANG = true;
			aEarnManager.SetItems ();
			aBackManager.AlertSuccess ("선물완료!");
			refresh ();
		} else {
			aBackManager.Alert ("돈이 없어요!");
		}
	}

	/// <summary>
	/// Yellow hat. The flags and level use the YELLO_ spelling as it appears in GameVar.
	/// </summary>
	public void button05(){
		if (GameVar.YELLO_GIFT_HAT) {
			return;
		}

		if (GameVar.YELLO_LEVEL <= 0) {
			aBackManager.Alert ("노랑영혼을 먼저 소환하세요!");
			return;
		}

		if (GameVar.Money >= base_price05) {
			SoundManager.GetInstance.PlaySound ("complete", false);

			GameVar.Money -= base_price05;
			GameVar.YELLO_GIFT_HAT = true;
			aEarnManager.SetItems ();
			aBackManager.AlertSuccess ("선물완료!");
			refresh ();
		} else {
			aBackManager.Alert ("돈이 없어요!");
		}
	}

	/// <summary>
	/// Yellow tuxedo, gated by YELLO_LEVEL.
	/// </summary>
	public void button06(){
		if (GameVar.YELLO_GIFT_JUNJANG) {
			return;
		}

		if (GameVar.YELLO_LEVEL <= 0) {
			aBackManager.Alert ("노랑영혼을 먼저 소환하세요!");
			return;
		}

		if (GameVar.Money >= base_price06) {
			SoundManager.GetInstance.PlaySound ("complete", false);

			GameVar.Money -= base_price06;
			GameVar.YELLO_GIFT_JUNJANG = true;
			aEarnManager.SetItems ();
			aBackManager.AlertSuccess ("선물완료!");
			refresh ();
		} else {
			aBackManager.Alert ("돈이 없어요!");
		}
	}

	/// <summary>
	/// Green hat. Its price of 500000000 equals the yellow tuxedo price.
	/// </summary>
	public void button07(){
		if (GameVar.GREEN_GIFT_HAT) {
			return;
		}

		if (GameVar.GREEN_LEVEL <= 0) {
			aBackManager.Alert ("녹색영혼을 먼저 소환하세요!");
			return;
		}

		if (GameVar.Money >= base_price07) {
			SoundManager.GetInstance.PlaySound ("complete", false);

			GameVar.Money -= base_price07;
			GameVar.GREEN_GIFT_HAT = true;
			aEarnManager.SetItems ();
			aBackManager.AlertSuccess ("선물완료!");
			refresh ();
		} else {
			aBackManager.Alert ("돈이 없어요!");
		}
	}

	/// <summary>
	/// Green tuxedo, gated by GREEN_LEVEL.
	/// </summary>
	public void button08(){
		if (GameVar.GREEN_GIFT_JUNJANG) {
			return;
		}

		if (GameVar.GREEN_LEVEL <= 0) {
			aBackManager.Alert ("녹색영혼을 먼저 소환하세요!");
			return;
		}

		if (GameVar.Money >= base_price08) {
			SoundManager.GetInstance.PlaySound ("complete", false);

			GameVar.Money -= base_price08;
			GameVar.GREEN_GIFT_JUNJANG = true;
			aEarnManager.SetItems ();
			aBackManager.AlertSuccess ("선물완료!");
			refresh ();
		} else {
			aBackManager.Alert ("돈이 없어요!");
		}
	}

	/// <summary>
	/// Blue hat, gated by BLUE_LEVEL.
	/// </summary>
	public void button09(){
		if (GameVar.BLUE_GIFT_HAT) {
			return;
		}

		if (GameVar.BLUE_LEVEL <= 0) {
			aBackManager.Alert ("파랑영혼을 먼저 소환하세요!");
			return;
		}

		if (GameVar.Money >= base_price09) {
			SoundManager.GetInstance.PlaySound ("complete", false);

			GameVar.Money -= base_price09;
			GameVar.BLUE_GIFT_HAT = true;
			aEarnManager.SetItems ();
			aBackManager.AlertSuccess ("선물완료!");
			refresh ();
		} else {
			aBackManager.Alert ("돈이 없어요!");
		}
	}

	/// <summary>
	/// Blue tuxedo. It costs the same as the blue hat, since base_price10 equals base_price09.
	/// </summary>
	public void button10(){
		if (GameVar.BLUE_GIFT_JUNJANG) {
			return;
		}

		if (GameVar.BLUE_LEVEL <= 0) {
			aBackManager.Alert ("파랑영혼을 먼저 소환하세요!");
			return;
		}

		if (GameVar.Money >= base_price10) {
			SoundManager.GetInstance.PlaySound ("complete", false);

			GameVar.Money -= base_price10;
			GameVar.BLUE_GIFT_JUNJANG = true;
			aEarnManager.SetItems ();
			aBackManager.AlertSuccess ("선물완료!");
			refresh ();
		} else {
			aBackManager.Alert ("돈이 없어요!");
		}
	}

	/// <summary>
	/// Purple hat, gated by PURPLE_LEVEL.
	/// </summary>
	public void button11(){
		if (GameVar.PURPLE_GIFT_HAT) {
			return;
		}

		if (GameVar.PURPLE_LEVEL <= 0) {
			aBackManager.Alert ("보라영혼을 먼저 소환하세요!");
			return;
		}

		if (GameVar.Money >= base_price11) {
			SoundManager.GetInstance.PlaySound ("complete", false);

			GameVar.Money -= base_price11;
			GameVar.PURPLE_GIFT_HAT = true;
			aEarnManager.SetItems ();
			aBackManager.AlertSuccess ("선물완료!");
			refresh ();
		} else {
			aBackManager.Alert ("돈이 없어요!");
		}
	}

	/// <summary>
	/// Purple tuxedo, the most expensive item at 5000000000. That value needs long, because it
	/// exceeds the int range.
	/// </summary>
	public void button12(){
		if (GameVar.PURPLE_GIFT_JUNJANG) {
			return;
		}

		if (GameVar.PURPLE_LEVEL <= 0) {
			aBackManager.Alert ("보라영혼을 먼저 소환하세요!");
			return;
		}

		if (GameVar.Money >= base_price12) {
			SoundManager.GetInstance.PlaySound ("complete", false);

			GameVar.Money -= base_price12;
			GameVar.PURPLE_GIFT_JUNJANG = true;
			aEarnManager.SetItems ();
			aBackManager.AlertSuccess ("선물완료!");
			refresh ();
		} else {
			aBackManager.Alert ("돈이 없어요!");
		}
	}

	/// <summary>
	/// Shortens an amount to Korean units by cutting off trailing digits without rounding. Numbers
	/// under five digits come back unchanged, so 9999 gives "9999".
	/// </summary>
	private string Literal(long m){
		string result_m = string.Empty + m;
		// The "##" format gives the plain digits with no separators. The checks run from smallest
		// to largest unit, so the last one that matches wins. For 50000000 (8 digits), the first 4
		// digits are kept, giving "5000만".
		if (m.ToString("##").Length >= 5) {
			result_m = m.ToString("##").Substring(0,m.ToString("##").Length-4) + "만";
		}
		// Lower digits are dropped rather than rounded. For 150000000 (9 digits), only 1 digit is
		// kept, giving "1억". For 3000000000 (10 digits), 2 digits are kept, giving "30억".
		if (m.ToString("##").Length >= 9) {
			result_m = m.ToString("##").Substring(0,m.ToString("##").Length-8) + "억";
		}
		// From 13 digits the 조 unit takes over. For 1000000000000, this gives "1조".
		if (m.ToString("##").Length >= 13) {
			result_m = m.ToString("##").Substring(0,m.ToString("##").Length-12) + "조";
		}
		// From 17 digits the 경 unit applies. That is the largest unit handled, well within the
		// range of long.
		if (m.ToString("##").Length >= 17) {
			result_m = m.ToString("##").Substring(0,m.ToString("##").Length-16) + "경";
		}

		return result_m;
	}
}

/*
 * Runs a seven-row upgrade shop: one tapping row tied to ME_LEVEL and six chained income rows tied
 * to the RED through PURPLE levels. RefreshInfo turns the current GameVar levels into banded
 * prices, fills each row's text, and shows or hides each row's price and lock overlay. The button
 * methods read those cached prices and lock states, spend GameVar.Money, raise a level, and call
 * RefreshInfo again, so RefreshInfo must run (Start does this) before any purchase is judged.
 * Income rows also add to the GameVar per-second totals and then call EarnManager.SetFriend.
 */
using UnityEngine;
using UnityEngine.UI;

public class CtrFriendScroll : MonoBehaviour {

	/// <summary>
	/// Found by the earn_manager tag in Start and called after each income-row purchase, once the
	/// new total is stored.
	/// </summary>
	private EarnManager aEarnManager;

	/// <summary>
	/// One popup is shared by failure and success messages; while it is active, further messages
	/// are dropped.
	/// </summary>
	public GameObject MomentMessagePopObj;

	public GameObject CheckObj;

	/// <summary>
	/// Row texts use index 00 for the tapping row and 01 to 06 for the income rows, in the same
	/// order as the buttons and locks below.
	/// </summary>
	public Text content00_txt;
	public Text content01_txt;
	public Text content02_txt;
	public Text content03_txt;
	public Text content04_txt;
	public Text content05_txt;
	public Text content06_txt;

	public Transform BuyButton00_t;
	public Transform BuyButton01_t;
	public Transform BuyButton02_t;
	public Transform BuyButton03_t;
	public Transform BuyButton04_t;
	public Transform BuyButton05_t;
	public Transform BuyButton06_t;

	/// <summary>
	/// Lock overlays exist for rows 01 to 06; row 00 has none. RefreshInfo sets them, and the
	/// buttons read activeSelf to refuse locked purchases.
	/// </summary>
	public GameObject Lock01;
	public GameObject Lock02;
	public GameObject Lock03;
	public GameObject Lock04;
	public GameObject Lock05;
	public GameObject Lock06;

	/// <summary>
	/// Price of each row's next level, recomputed by RefreshInfo and read by the matching button
	/// method.
	/// </summary>
	long upgrade_price00;
	long upgrade_price01;
	long upgrade_price02;
	long upgrade_price03;
	long upgrade_price04;
	long upgrade_price05;
	long upgrade_price06;

	/// <summary>
	/// Price of each row at level 0, the constant term added to the banded per-level charge.
	/// </summary>
	long base_price00 = 100;
	long base_price01 = 70000;  	 //70000
	long base_price02 = 500000; 	 //500000
	long base_price03 = 3000000; 	 //3000000
	long base_price04 = 5000000; 	 //5000000
	long base_price05 = 10000000; 	 //10000000
	long base_price06 = 50000000; 	 //50000000

	/// <summary>
	/// Per-second income that each purchase adds to the row's GameVar total. Row 00 has no amount,
	/// because its purchase only raises ME_LEVEL.
	/// </summary>
	long upgrade_amount01 = 50;  	 // 50
	long upgrade_amount02 = 300; 	// 300
	long upgrade_amount03 = 1000; 	// 1000
	long upgrade_amount04 = 5000; 	// 5000
	long upgrade_amount05 = 10000; 	// 10000
	long upgrade_amount06 = 50000; 	// 50000

	/// <summary>
	/// Unlock thresholds: limit00 is the ME_LEVEL that unlocks row 01, and each limitN is the level
	/// of row N that unlocks row N+1. Six limits gate the six income rows.
	/// </summary>
	int limit00 = 15;
	int limit01 = 20;
	int limit02 = 30;
	int limit03 = 50;
	int limit04 = 70;
	int limit05 = 100;

	// Use this for initialization
	void Start () 
	{
		aEarnManager = GameObject.FindGameObjectWithTag ("earn_manager").GetComponent<EarnManager> ();

		// Without this call, prices stay 0 and lock states stay as the scene set them until some
		// purchase runs.
		RefreshInfo ();
	}

	/// <summary>
	/// Recomputes every row from GameVar. Each price is a multiplier times the level plus the base
	/// price, with the multiplier picked by the level band, so the price jumps at each band edge.
	/// </summary>
	public void RefreshInfo()
	{
		if (GameVar.ME_LEVEL < 10)
		{
			// Example: ME_LEVEL 5 gives 100*5+100 = 600. ME_LEVEL 12 falls in the 10-49 band and
			// gives 500*12+100 = 6,100.
			upgrade_price00 = 100 * GameVar.ME_LEVEL + base_price00;
		}
		else if (GameVar.ME_LEVEL >= 10 && GameVar.ME_LEVEL < 50)
		{
			upgrade_price00 = 500 * GameVar.ME_LEVEL + base_price00;
		}
		else if (GameVar.ME_LEVEL >= 50 && GameVar.ME_LEVEL < 100)
		{
			upgrade_price00 = 5000 * GameVar.ME_LEVEL + base_price00;
		}
		else if (GameVar.ME_LEVEL >= 100 && GameVar.ME_LEVEL < 200)
		{
			upgrade_price00 = 10000 * GameVar.ME_LEVEL + base_price00;
		}
		else if (GameVar.ME_LEVEL >= 200 && GameVar.ME_LEVEL < 300)
		{
			upgrade_price00 = 20000 * GameVar.ME_LEVEL + base_price00;
		}
		else if (GameVar.ME_LEVEL >= 300 && GameVar.ME_LEVEL < 400)
		{
			upgrade_price00 = 30000 * GameVar.ME_LEVEL + base_price00;
		}
		else if (GameVar.ME_LEVEL >= 400 && GameVar.ME_LEVEL < 500)
		{
			upgrade_price00 = 40000 * GameVar.ME_LEVEL + base_price00;
		}
		else if (GameVar.ME_LEVEL >= 500 && GameVar.ME_LEVEL < 600)
		{
			upgrade_price00 = 50000 * GameVar.ME_LEVEL + base_price00;
		}
		else
		{
			// Covers ME_LEVEL 600 and above, since the earlier branches cover everything below
			// 600.
			upgrade_price00 = 100000 * GameVar.ME_LEVEL + base_price00;
		}

		// Income rows use five bands: under 10, 10-49, 50-99, 100-199, and 200 and up. Example:
		// RED_LEVEL 9 costs 2000*9+70000 = 88,000, but RED_LEVEL 10 costs 5000*10+70000 = 120,000.
		if(GameVar.RED_LEVEL < 10){
			upgrade_price01 = 2000 * GameVar.RED_LEVEL + base_price01;
		}else if(GameVar.RED_LEVEL >= 10 && GameVar.RED_LEVEL < 50){
			upgrade_price01 = 5000 * GameVar.RED_LEVEL + base_price01;
		}else if(GameVar.RED_LEVEL >= 50 && GameVar.RED_LEVEL < 100){
			upgrade_price01 = 10000 * GameVar.RED_LEVEL + base_price01;
		}else if(GameVar.RED_LEVEL >= 100 && GameVar.RED_LEVEL < 200){
			upgrade_price01 = 30000 * GameVar.RED_LEVEL + base_price01;
		}else{
			upgrade_price01 = 50000 * GameVar.RED_LEVEL + base_price01;
		}  
		if(GameVar.ORANGE_LEVEL < 10){
			upgrade_price02 = 8000 * GameVar.ORANGE_LEVEL + base_price02;
		}else if(GameVar.ORANGE_LEVEL >= 10 && GameVar.ORANGE_LEVEL < 50){
			upgrade_price02 = 20000 * GameVar.ORANGE_LEVEL + base_price02;
		}else if(GameVar.ORANGE_LEVEL >= 50 && GameVar.ORANGE_LEVEL < 100){
			upgrade_price02 = 50000 * GameVar.ORANGE_LEVEL + base_price02;
		}else if(GameVar.ORANGE_LEVEL >= 100 && GameVar.ORANGE_LEVEL < 200){
			upgrade_price02 = 80000 * GameVar.ORANGE_LEVEL + base_price02;
		}else{
			upgrade_price02 = 120000 * GameVar.ORANGE_LEVEL + base_price02;
		}  
		if(GameVar.YELLO_LEVEL < 10){
			upgrade_price03 = 15000 * GameVar.YELLO_LEVEL + base_price03;
		}else if(GameVar.YELLO_LEVEL >= 10 && GameVar.YELLO_LEVEL < 50){
			upgrade_price03 = 40000 * GameVar.YELLO_LEVEL + base_price03;
		}else if(GameVar.YELLO_LEVEL >= 50 && GameVar.YELLO_LEVEL < 100){
			upgrade_price03 = 70000 * GameVar.YELLO_LEVEL + base_price03;
		}else if(GameVar.YELLO_LEVEL >= 100 && GameVar.YELLO_LEVEL < 200){
			upgrade_price03 = 100000 * GameVar.YELLO_LEVEL + base_price03;
		}else{
			upgrade_price03 = 200000 * GameVar.YELLO_LEVEL + base_price03;
		}  
		if(GameVar.GREEN_LEVEL < 10){
			upgrade_price04 = 30000 * GameVar.GREEN_LEVEL + base_price04;
		}else if(GameVar.GREEN_LEVEL >= 10 && GameVar.GREEN_LEVEL < 50){
			upgrade_price04 = 70000 * GameVar.GREEN_LEVEL + base_price04;
		}else if(GameVar.GREEN_LEVEL >= 50 && GameVar.GREEN_LEVEL < 100){
			upgrade_price04 = 100000 * GameVar.GREEN_LEVEL + base_price04;
		}else if(GameVar.GREEN_LEVEL >= 100 && GameVar.GREEN_LEVEL < 200){
			upgrade_price04 = 200000 * GameVar.GREEN_LEVEL + base_price04;
		}else{
			upgrade_price04 = 500000 * GameVar.GREEN_LEVEL + base_price04;
		}  
		if(GameVar.BLUE_LEVEL < 10){
			upgrade_price05 = 100000 * GameVar.BLUE_LEVEL + base_price05;
		}else if(GameVar.BLUE_LEVEL >= 10 && GameVar.BLUE_LEVEL < 50){
			upgrade_price05 = 200000 * GameVar.BLUE_LEVEL + base_price05;
		}else if(GameVar.BLUE_LEVEL >= 50 && GameVar.BLUE_LEVEL < 100){
			upgrade_price05 = 270000 * GameVar.BLUE_LEVEL + base_price05;
		}else if(GameVar.BLUE_LEVEL >= 100 && GameVar.BLUE_LEVEL < 200){
			upgrade_price05 = 700000 * GameVar.BLUE_LEVEL + base_price05;
		}else{
			upgrade_price05 = 900000 * GameVar.BLUE_LEVEL + base_price05;
		} 
		if(GameVar.PURPLE_LEVEL < 10){
			upgrade_price06 = 150000 * GameVar.PURPLE_LEVEL + base_price06;
		}else if(GameVar.PURPLE_LEVEL >= 10 && GameVar.PURPLE_LEVEL < 50){
			upgrade_price06 = 250000 * GameVar.PURPLE_LEVEL + base_price06;
		}else if(GameVar.PURPLE_LEVEL >= 50 && GameVar.PURPLE_LEVEL < 100){
			upgrade_price06 = 400000 * GameVar.PURPLE_LEVEL + base_price06;
		}else if(GameVar.PURPLE_LEVEL >= 100 && GameVar.PURPLE_LEVEL < 200){
			upgrade_price06 = 900000 * GameVar.PURPLE_LEVEL + base_price06;
		}else{
			upgrade_price06 = 1300000 * GameVar.PURPLE_LEVEL + base_price06;
		} 

		// The tapping row always shows its level and per-touch total; it has no level-0
		// description because it is never locked.
		content00_txt.text = "김덕봉" + "\n" + "레벨" + GameVar.ME_LEVEL + "\n" + "+" + GameVar.total_me_earn_amount + "/터치당";

		// Level 0 means not yet bought. The row then shows the per-second gain from upgrade_amount
		// and the unlock condition from the previous row's limit, instead of level and total.
		if(GameVar.RED_LEVEL == 0)
			content01_txt.text = "분신술: 빨간영혼" + "\n" + "초당 돈을 +" + upgrade_amount01  + "씩 벌어들인다." + "\n" + "조건: 김덕봉 레벨 " + limit00 + "이상";
		else
			content01_txt.text = "분신술: 빨간영혼" + "\n" + "레벨" + GameVar.RED_LEVEL + "\n" + "+" + GameVar.total_red_earn_amount + "/초";

		if(GameVar.ORANGE_LEVEL == 0)
			content02_txt.text = "분신술: 주황영혼" + "\n" + "초당 돈을 +" + upgrade_amount02  + "씩 벌어들인다." + "\n" + "조건: 빨간영혼 레벨 " + limit01 + "이상";
		else
			content02_txt.text = "분신술: 주황영혼" + "\n" + "레벨" + GameVar.ORANGE_LEVEL  + "\n" + "+" + GameVar.total_orange_earn_amount + "/초";

		if(GameVar.YELLO_LEVEL == 0)
			content03_txt.text = "분신술: 노랑영혼" + "\n" + "초당 돈을 +" + upgrade_amount03  + "씩 벌어들인다." + "\n" + "조건: 주황영혼 레벨 " + limit02 + "이상";
		else
			content03_txt.text = "분신술: 노랑영혼" + "\n" + "레벨" + GameVar.YELLO_LEVEL  + "\n" + "+" + GameVar.total_yello_earn_amount + "/초";

		if(GameVar.GREEN_LEVEL == 0)
			content04_txt.text = "분신술: 녹색영혼" + "\n" + "초당 돈을 +" + upgrade_amount04  + "씩 벌어들인다." + "\n" + "조건: 노랑영혼 레벨 " + limit03 + "이상";
		else
			content04_txt.text = "분신술: 녹색영혼" + "\n" + "레벨" + GameVar.GREEN_LEVEL  + "\n" + "+" + GameVar.total_green_earn_amount + "/초";

		if(GameVar.BLUE_LEVEL == 0)
			content05_txt.text = "분신술: 파란영혼" + "\n" + "초당 돈을 +" + upgrade_amount05  + "씩 벌어들인다." + "\n" + "조건: 녹색영혼 레벨 " + limit04 + "이상";
		else
			content05_txt.text = "분신술: 파란영혼" + "\n" + "레벨" + GameVar.BLUE_LEVEL + "\n" + "+" + GameVar.total_blue_earn_amount + "/초";

		if(GameVar.PURPLE_LEVEL == 0)
			content06_txt.text = "분신술: 보라영혼" + "\n" + "초당 돈을 +" + upgrade_amount06  + "씩 벌어들인다." + "\n" + "조건: 파란영혼 레벨 " + limit05 + "이상";
		else
			content06_txt.text = "분신술: 보라영혼" + "\n" + "레벨" + GameVar.PURPLE_LEVEL + "\n" + "+" + GameVar.total_purple_earn_amount + "/초";
		
		// Row 00's price is always shown; the other rows show a price only once unlocked.
		// ToString("n0") adds group separators with no decimals, so 6100 becomes 6,100 in an en-US
		// culture.
		BuyButton00_t.FindChild("price").gameObject.GetComponent<Text>().text = upgrade_price00.ToString("n0");

		// Row 01 unlocks on ME_LEVEL, not on an income row: ME_LEVEL 14 keeps it locked and 15
		// opens it. Hiding the price object while locked leaves only the lock overlay visible.
		if(GameVar.ME_LEVEL >= limit00){
			BuyButton01_t.FindChild("price").gameObject.SetActive(true);
			BuyButton01_t.FindChild("price").gameObject.GetComponent<Text>().text = upgrade_price01.ToString("n0");
			Lock01.SetActive(false);
		}else{
			BuyButton01_t.FindChild("price").gameObject.SetActive(false);
			Lock01.SetActive(true);
		}
		if(GameVar.RED_LEVEL >= limit01){
			BuyButton02_t.FindChild("price").gameObject.SetActive(true);
			BuyButton02_t.FindChild("price").gameObject.GetComponent<Text>().text = upgrade_price02.ToString("n0");
			Lock02.SetActive(false);
		}else{
			BuyButton02_t.FindChild("price").gameObject.SetActive(false);
			Lock02.SetActive(true);
		}
		if(GameVar.ORANGE_LEVEL >= limit02){
			BuyButton03_t.FindChild("price").gameObject.SetActive(true);
			BuyButton03_t.FindChild("price").gameObject.GetComponent<Text>().text = upgrade_price03.ToString("n0");
			Lock03.SetActive(false);
		}else{
			BuyButton03_t.FindChild("price").gameObject.SetActive(false);
			Lock03.SetActive(true);
		}
		if(GameVar.YELLO_LEVEL >= limit03){
			BuyButton04_t.FindChild("price").gameObject.SetActive(true);
			BuyButton04_t.FindChild("price").gameObject.GetComponent<Text>().text = upgrade_price04.ToString("n0");
			Lock04.SetActive(false);
		}else{
			BuyButton04_t.FindChild("price").gameObject.SetActive(false);
			Lock04.SetActive(true);
		}
		if(GameVar.GREEN_LEVEL >= limit04){
			BuyButton05_t.FindChild("price").gameObject.SetActive(true);
			BuyButton05_t.FindChild("price").gameObject.GetComponent<Text>().text = upgrade_price05.ToString("n0");
			Lock05.SetActive(false);
		}else{
			BuyButton05_t.FindChild("price").gameObject.SetActive(false);
			Lock05.SetActive(true);
		}
		if(GameVar.BLUE_LEVEL >= limit05){
			BuyButton06_t.FindChild("price").gameObject.SetActive(true);
			BuyButton06_t.FindChild("price").gameObject.GetComponent<Text>().text = upgrade_price06.ToString("n0");
			Lock06.SetActive(false);
		}else{
			BuyButton06_t.FindChild("price").gameObject.SetActive(false);
			Lock06.SetActive(true);
		}
	}

	/// <summary>
	/// Buys a tapping level with no lock check and no earn-total or EarnManager update; only Money
	/// and ME_LEVEL change.
	/// </summary>
	public void button00()
	{
		// The comparison uses the cached price, so it matches what the button label last showed.
		if (GameVar.Money >= upgrade_price00) {
			SoundManager.GetInstance.PlaySound ("complete", false);
			GameVar.Money -= upgrade_price00;

			GameVar.ME_LEVEL++;

			// Refreshing after the level change shows the next price and any newly met unlock,
			// such as row 01 at ME_LEVEL 15, at once.
			RefreshInfo ();
		} 
		else {
			Alert ("돈이 없어요!");
		}
	}
	/// <summary>
	/// Each income-row button follows the same order: lock check, funds check, charge, level up,
	/// first-level popup, income add, EarnManager call, refresh.
	/// </summary>
	public void button01()
	{
		// The lock state comes from the last RefreshInfo, so this check enforces the unlock chain
		// at purchase time.
		if (Lock01.activeSelf == true)
			return;
		
		if (GameVar.Money >= upgrade_price01) {

			SoundManager.GetInstance.PlaySound ("complete", false);
			GameVar.Money -= upgrade_price01;

			GameVar.RED_LEVEL++;
			// Only the first purchase shows the success popup; later levels play just the
			// completion sound.
			if(GameVar.RED_LEVEL == 1)
			{
				AlertSuccess ("분신술 성공!");
			}

			// Each level adds the fixed upgrade_amount01, so the total grows linearly: three RED
			// levels bought from a zero total give 150.
			GameVar.total_red_earn_amount += upgrade_amount01;
			// Called after the total is updated, so the new value is already in GameVar when
			// EarnManager runs.
			aEarnManager.SetFriend ();

			// RefreshInfo runs last because it rebuilds the price from the new level, and it may
			// unlock row 02 once RED_LEVEL reaches 20.
			RefreshInfo ();
		} 
		else {
			Alert ("돈이 없어요!");
		}
	}
	public void button02()
	{
		if (Lock02.activeSelf == true)
			return;
		
		if (GameVar.Money >= upgrade_price02) {

			SoundManager.GetInstance.PlaySound ("complete", false);
			GameVar.Money -= upgrade_price02;

			GameVar.ORANGE_LEVEL++;
			if(GameVar.ORANGE_LEVEL == 1)
			{
				AlertSuccess ("분신술 성공!");
			}

			GameVar.total_orange_earn_amount += upgrade_amount02;
			aEarnManager.SetFriend ();

			RefreshInfo ();
		} 
		else 
		{
			Alert ("돈이 없어요!");
		}
	}

	public void button03()
	{
		if (Lock03.activeSelf == true)
			return;
		
		if (GameVar.Money >= upgrade_price03) {

			SoundManager.GetInstance.PlaySound ("complete", false);
			GameVar.Money -= upgrade_price03;

			GameVar.YELLO_LEVEL++;
			if(GameVar.YELLO_LEVEL == 1)
			{
				AlertSuccess ("분신술 성공!");
			}

			GameVar.total_yello_earn_amount += upgrade_amount03;
			aEarnManager.SetFriend ();

			RefreshInfo ();
		} 
		else {
			Alert ("돈이 없어요!");
		}
	}
	public void button04()
	{
		if (Lock04.activeSelf == true)
			return;
		
		if (GameVar.Money >= upgrade_price04) {

			SoundManager.GetInstance.PlaySound ("complete", false);
			GameVar.Money -= upgrade_price04;

			GameVar.GREEN_LEVEL++;
			if(GameVar.GREEN_LEVEL == 1)
			{
				AlertSuccess ("분신술 성공!");
			}
			GameVar.total_green_earn_amount += upgrade_amount04;
			aEarnManager.SetFriend ();

			RefreshInfo ();
		} 
		else {
			Alert ("돈이 없어요!");
		}
	}
	public void button05()
	{
		if (Lock05.activeSelf == true)
			return;
		
		if (GameVar.Money >= upgrade_price05) {

			SoundManager.GetInstance.PlaySound ("complete", false);
			GameVar.Money -= upgrade_price05;

			GameVar.BLUE_LEVEL++;
			if(GameVar.BLUE_LEVEL == 1)
			{
				AlertSuccess ("분신술 성공!");
			}
			GameVar.total_blue_earn_amount += upgrade_amount05;
			aEarnManager.SetFriend ();

			RefreshInfo ();
		} 
		else {
			Alert ("돈이 없어요!");
		}
	}
	public void button06()
	{
		if (Lock06.activeSelf == true)
			return;

		if (GameVar.Money >= upgrade_price06) {

			SoundManager.GetInstance.PlaySound ("complete", false);
			GameVar.Money -= upgrade_price06;

			GameVar.PURPLE_LEVEL++;
			if(GameVar.PURPLE_LEVEL == 1)
			{
				AlertSuccess ("분신술 성공!");
			}
			GameVar.total_purple_earn_amount += upgrade_amount06;
			aEarnManager.SetFriend ();

			RefreshInfo ();
		} 
		else {
			Alert ("돈이 없어요!");
		}
	}

	/// <summary>
	/// The failure popup plays the not_money sound and passes the text by SendMessage to a SetText
	/// receiver. If the popup is already showing, nothing happens, including the sound.
	/// </summary>
	void Alert(string s)
	{
		if (MomentMessagePopObj.activeSelf == false) {
			SoundManager.GetInstance.PlaySound ("not_money", false);
			MomentMessagePopObj.SetActive (true);
			MomentMessagePopObj.SendMessage ("SetText", s);
		}
	}

	/// <summary>
	/// Works like Alert but with the clear sound, so a first-level success message is lost if a
	/// popup is already up.
	/// </summary>
	void AlertSuccess(string s)
	{
		if (MomentMessagePopObj.activeSelf == false) {
			SoundManager.GetInstance.PlaySound ("clear", false);
			MomentMessagePopObj.SetActive (true);
			MomentMessagePopObj.SendMessage ("SetText", s);
		}
	}
		
} 

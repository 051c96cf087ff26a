/*
 * Fills the texts of two items, each with a price, whenever this object is enabled. It also offers
 * two alert helpers that share one popup object.
 */
using UnityEngine;
using UnityEngine.UI;

public class CtrMyScroll : MonoBehaviour 
{



	public GameObject MomentMessagePopObj;

	public Text content_txt01;
	public Text content_txt02;
	public Text price_txt01;
	public Text price_txt02;
	public Text button_txt01;
	public Text button_txt02;




	/// <summary>
	/// Written as raw digits; Literal shortens them for display.
	/// </summary>
	private long price01 = 7000000000000;
	private long price02 = 500000000000;



	void Start()
	{
		
	}

	void OnEnable()
	{
		RefreshInfo ();
	}


	void RefreshInfo()
	{
		content_txt01.text = "당신의 품격을 높혀주는 정장";
		content_txt02.text = "당신을 진짜 20대로 보여주게 만드는 필수요소";
		price_txt01.text = Literal(price01);
		price_txt02.text = Literal(price02);
	}



	void AlertSuccess(string s)
	{
		// The alert is dropped while the popup is still showing, so a second message never
		// replaces the first. SendMessage hands the text to SetText on the popup.
		if (MomentMessagePopObj.activeSelf == false) {
			SoundManager.GetInstance.PlaySound ("clear", false);
			MomentMessagePopObj.SetActive (true);
			MomentMessagePopObj.SendMessage ("SetText", s);
		}
	}

	void Alert(string s)
	{
		if (MomentMessagePopObj.activeSelf == false) {
			SoundManager.GetInstance.PlaySound ("not_money", false);
			MomentMessagePopObj.SetActive (true);
			MomentMessagePopObj.SendMessage ("SetText", s);
		}
	}

	/// <summary>
	/// Works on the digit string, since "##" prints no separators and prints 0 as empty. Each
	/// threshold overwrites temp, so the largest unit that fits wins and lower digits are cut off.
	/// 7000000000000 has 13 digits and gives "7조"; 500000000000 has 12 digits, drops 8 and gives
	/// "5000억". A value with fewer than 5 digits returns an empty string.
	/// </summary>
	string Literal(long m)
	{
		string temp = string.Empty;
		if (m.ToString ("##").Length >= 5)
		{
			temp = m.ToString ("##").Substring(0, m.ToString ("##").Length - 4) + "만";
		}
		if (m.ToString ("##").Length >= 9)
		{
			temp = m.ToString ("##").Substring(0, m.ToString ("##").Length - 8) + "억";
		}
		if (m.ToString ("##").Length >= 13)
		{
			temp = m.ToString ("##").Substring(0, m.ToString ("##").Length - 12) + "조";
		}
		if (m.ToString ("##").Length >= 17)
		{
			temp = m.ToString ("##").Substring(0, m.ToString ("##").Length - 16) + "경";
		}
		
		return temp;
	}

}

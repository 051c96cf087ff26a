/*
 * Shows a conversation popup whose text and picture come from a sort key. While the popup is
 * active it keeps Back shown, and yes() closes it, which hides Back through OnDisable. Only
 * "girl_ask01" fills the fields; any other key is stored and leaves the previous content.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

public class CtrConPop : MonoBehaviour {

	public GameObject Back;
	public Text expl_txt;
	public Text price_txt;
	public Text yes_btn_txt;
	public Image img;
	string sort;

	public List<Sprite> ItemSprite = new List<Sprite>();

	void OnEnable(){
		Back.SetActive(true);
	}
	
	void OnDisable(){
		if(Back != null){Back.SetActive(false);}
	}

	public void SetSort(string s){
		sort = s;
		if(sort.Equals("girl_ask01")){
			expl_txt.text = "오빠~ 나 아량인데~ 다음미션 수행하기 전에 2층집오빠 티브이좀 나줘~ 너무 불쌍하게 사는것같아~~ 좀 도와주자~"; price_txt.text = "응?  왜 2층사는 사람까지 걱정하는거지? 흠...";
			yes_btn_txt.text = "일단 알았어.";
			img.sprite = GetSprite ("mission_girl");
		}
	}
	
	public void yes(){
		SoundManager.GetInstance.PlaySound("button");
		gameObject.SetActive(false);
	}

	public Sprite GetSprite(string s)
	{
		// List.Find returns the first sprite whose name matches exactly, or null when none does.
		return ItemSprite.Find (delegate(Sprite d) {return d.name == s; });
	}
}

/*
 * Shows text in txt; Back is held but never used, and the enable hooks are empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class CtrVoicePop : MonoBehaviour 
{
	public GameObject Back;
	public Text txt;
	
	void OnEnable()
	{
	}

	void OnDisable()
	{
	}
	
	public void SetText(string s)
	{
		txt.text = s;
	}
}

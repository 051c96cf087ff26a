/*
 * Shows a message in txt and hides its own object 2.3 seconds after every enable.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CtrMomentMessagePop : MonoBehaviour 
{
	public Text txt;
	
	IEnumerator Time()
	{
		yield return new WaitForSeconds (2.3f);
		gameObject.SetActive (false);
	}



	void OnEnable()
	{
		StartCoroutine ("Time");
	}

	public void SetText( string s )
	{
		txt.text = s;
	}



}

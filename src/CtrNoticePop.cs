/*
 * Notice popup that keeps Back shown while the popup is enabled. ok plays a button sound and
 * closes the popup, which hides Back again.
 */
using UnityEngine;
using UnityEngine.UI;

public class CtrNoticePop : MonoBehaviour 
{
	public GameObject Back;
	public Text txt;


	void OnEnable()
	{
		Back.SetActive (true);
	}

	void OnDisable()
	{
		if (Back != null) {
			Back.SetActive (false);
		}
	}

	public void SetText(string s)
	{
		txt.text = s;
	}

	public void ok()
	{
		SoundManager.GetInstance.PlaySound ("button", false);
		gameObject.SetActive (false);
	}
}

/*
 * Copies a given string into the assigned Text field.
 */
using UnityEngine;
using UnityEngine.UI;

public class CtrCheckPop : MonoBehaviour {

	public Text txt;

	public void SetText(string s){
		txt.text = s;
	}
}

/*
 * Writes a string into the TextMesh on this object's child named "txt".
 */
using UnityEngine;

public class CtrMessage : MonoBehaviour 
{
	TextMesh txt;

	void Start()
	{

	}

	public void SetText( string s )
	{
		txt = transform.FindChild ("txt").GetComponent<TextMesh> ();
		txt.text = s;
	}

}

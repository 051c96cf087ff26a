using UnityEngine;
using UnityEngine.UI;

public class CtrStreepSelectPop : MonoBehaviour 
{
	
	
	/* Message */
	public Text text;
	
	// Use this for initialization
	void Start () {
		
	}

	/// <summary>
	/// Sets the message shown in this popup.
	/// </summary>
	public void SetText( string s )
	{
		text.text = s;
	}
	
}

/*
 * Shows the child icons while the me-tagged object is inside this trigger and hides them on exit;
 * on a manhole they appear only when GameVar.JANDI_MACHINE is true.
 */
using UnityEngine;

public class ShowIcon : MonoBehaviour {
	GameObject icons;

	void Start () {
		icons = transform.FindChild("icons").gameObject;
	}
	
	void OnTriggerEnter2D (Collider2D other) {
		if(!other.gameObject.CompareTag("me")){
			return;
		}
		
		if(gameObject.name.Equals("manhole")){
			icons.SetActive(GameVar.JANDI_MACHINE);
		}
		else{
			icons.SetActive(true);
		}
	}
	
	void OnTriggerExit2D (Collider2D other) {
		if(!other.gameObject.CompareTag("me")){
			return;
		}
		
		icons.SetActive(false);
	}
}

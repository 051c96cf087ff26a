/*
 * Shows the child icons while the me-tagged object is inside this trigger and hides them when it
 * leaves.
 */
using UnityEngine;

public class ShowIconBeekon : MonoBehaviour {
	GameObject icons;
	
	void Start () {
		icons = transform.FindChild("icons").gameObject;
	}
	
	void OnTriggerEnter2D (Collider2D other) {
		if(!other.gameObject.CompareTag("me")){
			return;
		}
		
		icons.SetActive(true);
	}
	
	void OnTriggerExit2D (Collider2D other) {
		if(!other.gameObject.CompareTag("me")){
			return;
		}
		
		icons.SetActive(false);
	}
}

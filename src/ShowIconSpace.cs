/*
 * Caches four child icon groups plus the BackManager and CtrMe found by tag, and hides every icon
 * group when the me-tagged object leaves this trigger.
 */
using UnityEngine;

public class ShowIconSpace : MonoBehaviour {
	GameObject icons;
	GameObject icons01;
	GameObject icons02;
	GameObject icons03;
	
	public GameObject GrimPop;
	
	BackManager aBackManager;
	CtrMe aCtrMe;

	void Start () {
		aBackManager = GameObject.FindGameObjectWithTag("back_manager").GetComponent<BackManager>();
		aCtrMe = GameObject.FindGameObjectWithTag("me").GetComponent<CtrMe>();
		
		// All four children must exist, because FindChild returns null for a missing one and
		// reading .gameObject from it throws in Start.
		icons = transform.FindChild("icons").gameObject;
		icons01 = transform.FindChild("icons01").gameObject;
		icons02 = transform.FindChild("icons02").gameObject;
		icons03 = transform.FindChild("icons03").gameObject;
	}
	
	void OnTriggerEnter2D (Collider2D other) {
		if(!other.gameObject.CompareTag("me")){
			return;
		}
	}
	
	void OnTriggerExit2D (Collider2D other) {
		if(!other.gameObject.CompareTag("me")){
			return;
		}
		
		icons.SetActive(false);
		icons01.SetActive(false);
		icons02.SetActive(false);
		icons03.SetActive(false);
	}
}

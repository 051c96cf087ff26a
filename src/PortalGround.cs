/*
 * Handles one box on the portal ground: opening it swaps child box03 for paper03, tapping the
 * paper opens GrimPop with sort paper_portal_01, and reading it hides the paper.
 */
using UnityEngine;

public class PortalGround : MonoBehaviour {
	public GameObject GrimPop;
	
	Transform t;
	void Start () {
		t = transform;
	}
	
	public void OpenBox03(){
		t.FindChild("paper03").gameObject.SetActive(true);
		t.FindChild("box03").gameObject.SetActive(false);
	}
	
	public void paper03(){
		GrimPop.SetActive(true);
		GrimPop.SendMessage("SetSort", "paper_portal_01");
	}
	
	public void ReadPaper03(){
		t.FindChild("paper03").gameObject.SetActive(false);
	}
}

/*
 * Syncs the defence ground's child objects with saved GameVar progress flags by finding each child
 * by name and toggling it. Setting runs the full sync once in Start. The smaller public methods
 * re-apply one part each, so other code can refresh a single feature after its flag changes.
 * paper01 and paper02 open the shared GrimPop popup with a content key, and ReadPaper hides a note
 * after it is read.
 */
using UnityEngine;

public class DepenceGround : MonoBehaviour {

	public GameObject GrimPop;
	private Transform t;
	
	// Use this for initialization
	void Start () {
		
		t = transform;
		
		Setting ();
		
	}
	
	public void Setting(){
	
		// When GUN03 is false, house_d is left in whatever state the scene has.
		if (GameVar.GUN03 && !GameVar.GUN04) {
			t.FindChild("house_d").gameObject.SetActive(true);
			t.FindChild("house_d").gameObject.GetComponent<tk2dSprite>().SetSprite("house02");
		} else if (GameVar.GUN03 && GameVar.GUN04) {
			t.FindChild("house_d").gameObject.SetActive(true);
			t.FindChild("house_d").gameObject.GetComponent<tk2dSprite>().SetSprite("house03");
		}
		
		t.FindChild("hole").gameObject.SetActive(!GameVar.MANHOLE_OPNE);
		t.FindChild("manhole").gameObject.SetActive(!GameVar.MANHOLE_OPNE);
		t.FindChild("key_depence").gameObject.SetActive(!GameVar.KEY_DEPENCE_DOOR);
		
		BoxSetting();
		
		OpenQuizDoor();
		OpenZone();
		OpenNextPotal();
		
	}

	public void BoxSetting(){
	
		// The note only appears while mission 17 is done, mission 18 is not, and the note is still
		// unread.
		if (GameVar.MISSION17 && !GameVar.MISSION18 && !GameVar.PAPER_DEPENCE01_READ) {
			t.FindChild("paper01_d").gameObject.SetActive(true);
		} else {
			t.FindChild("paper01_d").gameObject.SetActive(false);
		}
	
	}

	public void OpenQuizDoor(){
		
		t.FindChild("door_depence01").gameObject.SetActive(!GameVar.QUIZ_OPEN);
		
	}
	
	public void OpenZone(){
		
		t.FindChild("zone").gameObject.SetActive(GameVar.ZONE);
		
	}

	public void paper01(){
		GrimPop.SetActive(true);
		// SetActive comes first so the popup is active when it receives the SetSort message.
		GrimPop.SendMessage("SetSort", "paper_depence_01");
	}

	public void paper02(){
		GrimPop.SetActive(true);
		GrimPop.SendMessage("SetSort", "paper_depence_last_01");
	}

	public void ReadPaper01(){
		t.FindChild("paper01_d").gameObject.SetActive(false);
	}

	public void ReadPaper02(){
		t.FindChild("paper02_d").gameObject.SetActive(false);
	}

	public void OpenNextPotal(){
		
		t.FindChild("portal_depence").gameObject.SetActive(GameVar.MISSION21);
		
	}
}

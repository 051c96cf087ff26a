/*
 * Shows which companion characters have joined and what gifts each one wears, all read from
 * GameVar. Six children, character01 to character06, map in order to the red, orange, yellow,
 * green, blue and purple values. A character is shown when its level is above zero. Its "hat" and
 * "jungjang" children follow the two gift flags for that colour. Start applies both passes, and
 * each pass is public so it can be re-run after levels or gifts change.
 */
using UnityEngine;

public class EarnManager : MonoBehaviour {

	private Transform t;

	// Use this for initialization
	void Start () {
	
		t = transform;

		SetFriend ();
		SetItems ();

	}

	public void SetFriend(){
	
		t.FindChild ("character01").gameObject.SetActive (GameVar.RED_LEVEL > 0);
		t.FindChild ("character02").gameObject.SetActive (GameVar.ORANGE_LEVEL > 0);
		t.FindChild ("character03").gameObject.SetActive (GameVar.YELLO_LEVEL > 0);
		t.FindChild ("character04").gameObject.SetActive (GameVar.GREEN_LEVEL > 0);
		t.FindChild ("character05").gameObject.SetActive (GameVar.BLUE_LEVEL > 0);
		t.FindChild ("character06").gameObject.SetActive (GameVar.PURPLE_LEVEL > 0);

	}

	/// <summary>
	/// Gift children are set even on hidden characters, so they show correctly once the character
	/// is activated.
	/// </summary>
	public void SetItems(){
		
		t.FindChild ("character01").FindChild ("hat").gameObject.SetActive (GameVar.RED_GIFT_HAT);
		t.FindChild ("character01").FindChild ("jungjang").gameObject.SetActive (GameVar.RED_GIFT_JUNJANG);

		t.FindChild ("character02").FindChild ("hat").gameObject.SetActive (GameVar.ORANGE_GIFT_HAT);
		t.FindChild ("character02").FindChild ("jungjang").gameObject.SetActive (GameVar.ORANGE_GIFT_JUNJANG);

		t.FindChild ("character03").FindChild ("hat").gameObject.SetActive (GameVar.YELLO_GIFT_HAT);
		t.FindChild ("character03").FindChild ("jungjang").gameObject.SetActive (GameVar.YELLO_GIFT_JUNJANG);

		t.FindChild ("character04").FindChild ("hat").gameObject.SetActive (GameVar.GREEN_GIFT_HAT);
		t.FindChild ("character04").FindChild ("jungjang").gameObject.SetActive (GameVar.GREEN_GIFT_JUNJANG);

		t.FindChild ("character05").FindChild ("hat").gameObject.SetActive (GameVar.BLUE_GIFT_HAT);
		t.FindChild ("character05").FindChild ("jungjang").gameObject.SetActive (GameVar.BLUE_GIFT_JUNJANG);

		t.FindChild ("character06").FindChild ("hat").gameObject.SetActive (GameVar.PURPLE_GIFT_HAT);
		t.FindChild ("character06").FindChild ("jungjang").gameObject.SetActive (GameVar.PURPLE_GIFT_JUNJANG);
		
	}

}

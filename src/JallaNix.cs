/*
 * Holds still until fall_start is called, then drops at 1500 units per second in local space. The
 * repeating fall call snaps it back to its starting local y.
 */
using UnityEngine;

public class JallaNix : MonoBehaviour {

	private float orin_y;
	private Transform t;
	private Vector3 me_pos;
	
	private bool STOP = true;

	// Use this for initialization
	void Start () {
		
		t = transform;
		orin_y = t.localPosition.y;
		
		if(!IsInvoking ("fall")){
			// Delay and interval are each picked once at random, between 2 and 3.5 s.
			InvokeRepeating("fall", Random.Range(2.0f, 3.5f), Random.Range(2.0f, 3.5f));
		}

	}

	public void fall_start(){
		STOP = false;
	}

	// Update is called once per frame
	void LateUpdate () {
	
		if (STOP) {
			return;
		}

		me_pos.x = t.localPosition.x;
		me_pos.y = t.localPosition.y + -1500 * Time.smoothDeltaTime;
		me_pos.z = t.localPosition.z;
		t.localPosition = me_pos;

	}

	private void fall(){
		
		me_pos.x = t.localPosition.x;
		me_pos.y = orin_y;
		me_pos.z = t.localPosition.z;
		t.localPosition = me_pos;

	}

}

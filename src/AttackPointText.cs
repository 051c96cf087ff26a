/*
 * Floating label that takes its TextMesh text from SetText, rises 250 units per second in local
 * space, and destroys itself 0.5 s after Awake.
 */
using UnityEngine;

public class AttackPointText : MonoBehaviour {

	Transform t;
	TextMesh aTxtMoneyPoint;
	float p;

	void Awake () {
		t = transform;
		aTxtMoneyPoint = t.gameObject.GetComponent<TextMesh>();

		Destroy(transform.gameObject, 0.5f);
	}

	void Update(){
		t.Translate(Vector3.up * 250 * Time.deltaTime * 1);
	}

	public void SetText(string p){
		aTxtMoneyPoint.text = p;
	}
}

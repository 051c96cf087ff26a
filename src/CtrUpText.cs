/*
 * Floating text that rises in world space and destroys its object two seconds after Awake.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class CtrUpText : MonoBehaviour 
{
	private Transform t;

	private Vector3 temp;
	
	private TextMesh PointText;

	void Awake()
	{
		t = transform;
		
		PointText = t.GetComponent<TextMesh> ();
		
		StartCoroutine (DTime ());
	}
	
	void Update () 
	{
		// Only y changes, at 300 units per second. smoothDeltaTime evens the speed over frame-time
		// spikes.
		temp.y = t.position.y +300*Time.smoothDeltaTime;
		temp.x = t.position.x;
		temp.z = t.position.z;
		t.position = temp;
	}
	
	public void SetText(string a)
	{
		this.GetComponent<TextMesh> ().text = a;
	}
	
	IEnumerator DTime()
	{
		
		yield return new WaitForSeconds (2);
		Destroy (t.gameObject);
	}
}

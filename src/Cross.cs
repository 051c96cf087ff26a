/*
 * On the ground_water ground, each late update sets z rotation to angle, then raises angle by
 * speed per second; Start resets angle to 90.
 */
using UnityEngine;

public class Cross : MonoBehaviour {
	private Transform t;
	bool bRotate;
	public float angle;
	float delay;
	public float speed;

	void Start () 
	{
		t = transform;
		bRotate = true;
		angle = 90f;
	}

	void LateUpdate ()
	{
		if (GameVar.DDANG_NAME.Equals ("ground_water")) 
		{
			t.rotation = Quaternion.Euler (0, 0, angle);
			angle -= speed*Time.deltaTime * -1 ;
		}
	}
}

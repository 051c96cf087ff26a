/*
 * A turret triggered by the player (tag "me") entering its collider. The object's name picks which
 * missile prefab to load and which saved start flag to set. Once triggered, it fires a leftward
 * missile every 1.7 s after a 1 s delay until stop is called. Shots only spawn while the active
 * group is ground_depence.
 */
using UnityEngine;

public class EyeCannon : MonoBehaviour {
	
	private BackManager aBackManager;
	
	private Transform groun_depence_t;
	private GameObject aBullet_Pref;
	private GameObject aBullet_Temp01;
	public Transform fire_t;
	
	// Use this for initialization
	void Start () {

		aBackManager = GameObject.FindGameObjectWithTag ("back_manager").GetComponent<BackManager> ();
		groun_depence_t = GameObject.FindGameObjectWithTag ("ground_depence").transform;

		if (gameObject.name.Equals ("eye_mon01")) {
			aBullet_Temp01 = Resources.Load("Prefabs/bullet/eye_misile01") as GameObject;
		}
		
		if (gameObject.name.Equals ("eye_mon02")) {
			aBullet_Temp01 = Resources.Load("Prefabs/bullet/eye_misile02") as GameObject;
		}
		
	}
	
	void OnTriggerEnter2D(Collider2D other){

		if (other.gameObject.CompareTag("me")) {

			if (gameObject.name.Equals ("eye_mon01")) {
				GameVar.DEPENCE_GROUND_EYE_START01 = true;
				GameVar.Save();
			}
			
			if (gameObject.name.Equals ("eye_mon02")) {
				GameVar.DEPENCE_GROUND_EYE_START02 = true;
				GameVar.Save();
			}

			// The IsInvoking guard stops repeated entries from stacking extra firing loops.
			if(!IsInvoking ("shoot")){
				aBackManager.Alert("'제작'에서 앉기능력을 개발해서, 피하세요!");
				InvokeRepeating("shoot", 1.0f, 1.7f);
			}
		}
		
	}
	
	public void stop(){
		CancelInvoke ("shoot");
	}

	private void shoot(){
		
		// The repeat keeps running while the group is elsewhere, and it simply skips spawning.
		if (GameVar.GROUP_NAME.Equals ("ground_depence")) {

			SoundManager.GetInstance.PlaySound("gun", false);
			aBullet_Pref = Instantiate(aBullet_Temp01, fire_t.position, Quaternion.identity) as GameObject;
			aBullet_Pref.rigidbody2D.AddForce(Vector2.right * -20000);
			// Parenting under the ground transform keeps missiles with that group.
			aBullet_Pref.transform.parent = groun_depence_t;
			
		} 
		
	}

}

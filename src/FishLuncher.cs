/*
 * Launches fish projectiles leftward once the player enters the trigger. It fires every 2.1 s
 * after a 1 s delay, but only while the ground_water group is active, and stop ends the loop.
 */
using UnityEngine;

public class FishLuncher : MonoBehaviour {
	
	private BackManager aBackManager;
	
	private Transform groun_water_t;
	private GameObject aBullet_Pref;
	private GameObject aBullet_Temp01;
	public Transform fire_t;
	
	// Use this for initialization
	void Start () {
		
		aBackManager = GameObject.FindGameObjectWithTag ("back_manager").GetComponent<BackManager> ();
		groun_water_t = GameObject.FindGameObjectWithTag ("ground_water").transform;
		aBullet_Temp01 = Resources.Load("Prefabs/bullet/fish") as GameObject;
		
	}
	
	void OnTriggerEnter2D(Collider2D other){
		
		if (other.gameObject.CompareTag("me")) {

			// The guard prevents duplicate loops and repeated warnings on re-entry.
			if(!IsInvoking ("shoot")){
				SoundManager.GetInstance.PlaySound("warn", false);
				aBackManager.Alert("식인 물고기가 다가옵니다 피하세요!");
				InvokeRepeating("shoot", 1.0f, 2.1f);
			}

		}
		
	}
	
	public void stop(){
		CancelInvoke ("shoot");
	}
	
	private void shoot(){
		
		if (GameVar.GROUP_NAME.Equals ("ground_water")) {
			aBullet_Pref = Instantiate(aBullet_Temp01, fire_t.position, Quaternion.identity) as GameObject;
			aBullet_Pref.rigidbody2D.AddForce(Vector2.right * -22000);
			aBullet_Pref.transform.parent = groun_water_t;
		} 

	}
}

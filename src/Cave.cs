/*
 * Breakable cave block. Start hides a block already broken, judged by its GameVar flag. StartDig
 * repeats dig every second while CtrMe reports IngKok, and the strike that empties the energy sets
 * the flag, destroys the block and saves.
 */
using UnityEngine;

public class Cave : MonoBehaviour {
	
	public CtrMe aCtrMe;
	
	private BackManager aBackManager;
	
	private int energy = 1000;
	
	// Use this for initialization
	void Start () {
		aBackManager =  GameObject.FindGameObjectWithTag("back_manager").GetComponent<BackManager>();
		
		if(name.Equals("cave02")) {
			gameObject.SetActive(!GameVar.CAVE02);
		} else if(name.Equals("cave03")) {
			gameObject.SetActive(!GameVar.CAVE03);
		} else if(name.Equals("cave04")) {
			gameObject.SetActive(!GameVar.CAVE04);
		} else if(name.Equals("cave05")) {
			gameObject.SetActive(!GameVar.CAVE05);
		}
	}
	
	public void StartDig() {
		if(!IsInvoking("dig")) {
			aBackManager.HideGun();
			InvokeRepeating("dig", 1f, 1f);
		}
	}
	
	public void dig() {
		if(!aCtrMe.IngKok()) {
			CancelInvoke("dig");
			return;
		}
		
		// 1000 energy at 100 per strike means the tenth dig, 10 s after StartDig, breaks it;
		// stopping resets nothing, so digging again carries on from the same count.
		energy -= 100;
		SoundManager.GetInstance.PlaySound("nogada",false);
		
		if(energy <= 0) {
			SoundManager.GetInstance.PlaySound("aesteoid",false);
			CancelInvoke("dig");
			aBackManager.SetIdle();
			
			if(name.Equals("cave02")) {
				GameVar.CAVE02 = true;
			} else if(name.Equals("cave03")) {
				GameVar.CAVE03 = true;
			} else if(name.Equals("cave04")) {
				GameVar.CAVE04 = true;
			} else if(name.Equals("cave05")) {
				GameVar.CAVE05 = true;
			} 
			
			Destroy (gameObject);
			GameVar.Save();
		}
	}
}

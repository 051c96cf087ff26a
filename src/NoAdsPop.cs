/*
 * Popup whose button starts the product_03 purchase through AndroidManager and whose close button
 * hides it.
 */
using UnityEngine;

public class NoAdsPop : MonoBehaviour {
	void Start () {
	}
	public void btn(){
		SoundManager.GetInstance.PlaySound("button", false);
		AndroidManager.Instance.Buy("product_03");
	}
	public void pop_x(){
		SoundManager.GetInstance.PlaySound("button", false);
		gameObject.SetActive(false);
	}
}

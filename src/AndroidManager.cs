/*
 * Connects the game to the Android activity. Awake fetches the current Unity player activity. The
 * public wrappers then forward purchase, share, toast, dialog and network-time requests to it as
 * Java method calls by name. Replies come back into the private methods and
 * isNetWorkTimeAuto_result, which set the public flags or, for a completed purchase, grant items
 * into GameVar, notify the player and save. Instance returns the AndroidManager already in the
 * scene, or creates one on demand.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AndroidManager : MonoBehaviour {
	
	TouchManager aTouchManager;
	
	private static AndroidManager _instance;
	
	public string androidLog = "No Log";		public string fps = "No fps";
	public bool purchaseOk;
	public bool purchaseCancel;
	
	public string purchaseOkItemID = string.Empty;
	public string purchaseCancelItemID = string.Empty;
	
	private string NickName = string.Empty;
	
	public string sp_rtn = string.Empty;
	public bool TIMEOUT = true;
	public string isNetWork = "true";
	public bool NetWorkAutoTime = true;
	
	public AndroidJavaObject activity;
	
	[SerializeField]
	private GameObject obj;
	
	// Use this for initialization
	void Awake () {
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		// Every wrapper below calls into activity, so they all depend on this lookup having run
		// first.
		activity = jc.GetStatic<AndroidJavaObject> ("currentActivity");
	}
	
	 
	
	public void Buy(string ItemID) {
		// Concatenating with string.Empty turns a null ItemID into an empty string, so the Java
		// method always gets a non-null argument; the toast and dialog wrappers do the same.
		activity.Call("BuyItem", string.Empty + ItemID);
	}
	
	public void OnShare() {
		activity.Call ("OnShare");
	}
	
	public void isNetWorkTimeAuto() {
		activity.Call ("isNetWorkTimeAuto");
	}
	
	/// <summary>
	/// Reply to isNetWorkTimeAuto: only the exact text "0" clears NetWorkAutoTime, and any other
	/// value sets it.
	/// </summary>
	public void isNetWorkTimeAuto_result(string result) {
		if(result == "0") {
			NetWorkAutoTime = false;
		} else {
			NetWorkAutoTime = true;
		}
	}
	
	public void showToast(string content) {
		activity.Call("showToast", string.Empty + content);
	}
	
	public void showDialog(string content) {
		activity.Call("showDialog", string.Empty + content);
	}
	
	public void showDialogCustomOneButton(string content) {
		activity.Call("showDialogCustomOneButton", string.Empty + content);
	}
	
	private void PurchaseOk(string ItemID) {
		// TouchManager is looked up by tag on every purchase, so an object tagged touch_manager
		// must exist before any item is granted.
		aTouchManager = GameObject.FindGameObjectWithTag("touch_manager").GetComponent<TouchManager>();
		
		purchaseOkItemID = ItemID;
		if(purchaseOkItemID.Equals("product_00")) 
		{
			GameVar.AUTO_ITEM += 50;
			SoundManager.GetInstance.PlaySound("clear",false);
			showToast("오토터치 50개 구매완료!");
			aTouchManager.SetBooster();
		}
		else if(purchaseOkItemID.Equals("product_01")) 
		{
			GameVar.GOLD_ITEM += 20;
			SoundManager.GetInstance.PlaySound("clear",false);
			showToast("골드부스터 20개 구매완료!");
			aTouchManager.SetBooster();
		}
		else if(purchaseOkItemID.Equals("product_02")) 
		{
			GameVar.Money += 1000000000;
			SoundManager.GetInstance.PlaySound("clear",false);
			showToast("10억 입금완료!");
			aTouchManager.SetBooster();
		}
		else if(purchaseOkItemID.Equals("product_03")) 
		{
			// Unlike the other products, this branch does not call SetBooster.
			GameVar.NO_ADS = true;
			SoundManager.GetInstance.PlaySound("clear",false);
			showToast("광고 제거 완료!");
		}
		else if(purchaseOkItemID.Equals("product_04")) 
		{
			GameVar.Money += 1000000000;
			GameVar.GOLD_ITEM += 20;
			GameVar.AUTO_ITEM += 50;
			GameVar.NO_ADS = true;
			SoundManager.GetInstance.PlaySound("clear",false);
			showToast("패키지 구매완료!");
			aTouchManager.SetBooster();
		}
		
		// Saving runs for every ID, including one that matches no product branch; the coroutine
		// calls GameVar.Save and then yields one frame.
		StartCoroutine(SaveRoutine());
	}
	
	IEnumerator SaveRoutine() {
		yield return StartCoroutine(Save());
		
	}
	
	IEnumerator Save ()
	{
		GameVar.Save();
		yield return null;
	}
	
	private void PurchaseCancel(string ItemID) {
		purchaseCancelItemID = ItemID;
	}
	
	/// <summary>
	/// Neither flag is cleared here, so once set it stays true until other code resets it.
	/// </summary>
	private void PurchaseResult(string result) {
		if("ok" == result) {
			purchaseOk = true;
		} else if("cancel" == result) {
			purchaseCancel = true;
		}
	}
	
	private void LabelLog(string message) {
		androidLog = "Log : " + message;
	}
	
	public static AndroidManager Instance
	{
	    get
	    {
	        if (_instance == null)
	        {
	            // Lazy lookup: reuse an AndroidManager already in the scene, otherwise create a
	            // GameObject carrying one, whose Awake then fetches the activity.
	            _instance = FindObjectOfType(typeof(AndroidManager)) as AndroidManager;
 
	            if (_instance == null)
	            {
	                _instance = new GameObject("AndroidManager").AddComponent<AndroidManager>();
	            }
	        }

	        return _instance;
	    }
	}
}

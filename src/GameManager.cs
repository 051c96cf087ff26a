/*
 * GameStateContainer only declares the GameState enum. GameManager finds the BackManager in Start
 * and sends the device ID and a point query to TnkAd. Exit ends the analytics session and then
 * quits once SaveRoutine has stored the BackManager position and GameVar. The other methods load
 * scenes or set Time.timeScale, and pausing the app ends or restarts the Igaworks session.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;
using Prime31;
using IgaworksUnityAOS;

public class GameStateContainer{
	public enum GameState{
		Ready,
		Play,
		Pause,
		End,
	}
}

public class GameManager : MonoBehaviour 
{
	BackManager aBackManager;

	public GameObject MomentMessagePopObj;


	void Awake()
	{
	}

	void Start()
	{
		// Requires an object tagged "back_manager" that carries a BackManager; SaveRoutine uses
		// this reference.
		aBackManager = GameObject.FindGameObjectWithTag ("back_manager").GetComponent<BackManager> ();

		TnkAd.Plugin.Instance.setUserName(SystemInfo.deviceUniqueIdentifier);
		TnkAd.Plugin.Instance.queryPoint("tnkhandler");
	}

	public void Init ()
	{
	}

	public void Exit()
	{
		SoundManager.GetInstance.PlaySound ("button", false);
		IgaworksUnityPluginAOS.Common.endSession();

		StartCoroutine (ExitRoutine ());
	}

	IEnumerator ExitRoutine()
	{
		// Waiting on the save routine makes both saves finish before Application.Quit runs.
		yield return StartCoroutine (SaveRoutine ());
		Application.Quit ();
	}

	IEnumerator SaveRoutine()
	{
		aBackManager.SavePosision();

		GameVar.Save ();
		yield return null;
	}

	public void GameOver()
	{

	}



	void OnApplicationPause(bool pauseStatus) {
		if (pauseStatus == true){
			//go to background.
			Debug.Log("go to Background");
			IgaworksUnityPluginAOS.Common.endSession();
		}else{
			//go to foreground.
			Debug.Log("go to Foreground");
			IgaworksUnityPluginAOS.Common.startSession();
		}
	}
	public void LobbyGo()
	{
		Application.LoadLevel ("mainlobby");
	}
	
	public void Replay()
	{
		// Time.timeScale stays as it is across scene loads, so a game frozen by Pause would stay
		// frozen without this reset.
		Time.timeScale = 1.0f;
		Application.LoadLevel ("AdventurePlayScene");
	}

	public void MainGo()
	{
		Application.LoadLevel ("IntroScene");
	}
	
	public void Pause()
	{
		Time.timeScale = 0;
	}
	
	public void UnPause()
	{
		Time.timeScale = 1.0f;
	}

	void OnApplicationFocus()
	{
	}

	void OnApplicationQuit()
	{
		
	}
}

/*
 * Runs the logo screen. Awake starts the Igaworks plugin and registers its Adpopcorn reward
 * listeners. Start opens a session and asks for pending reward items, and OnApplicationPause ends
 * the session when the app goes to the background and restarts it on return. Each LateUpdate
 * pulses the alpha of txt between 0 and 1. touch starts LoadRoutine, which fills the
 * EncryptedPlayerPrefs keys, runs GameVar.Load, waits a frame and fades to "LifeScene".
 */
using UnityEngine;
using DG.Tweening;
using IgaworksUnityAOS;
using System.Collections;



public class CtrLogo : MonoBehaviour 
{
	public GameObject grim01;
	public GameObject grim02;
	public GameObject title01;
	public GameObject title02;
	public GameObject TOUCH_PAN;
	public GameObject story;
	public GameObject hi;
	public tk2dTextMesh txt;

	private int lightness;
	private float alpha=1;
	private Color color = new Color(1,1,1,1);

	void Awake()
	{
		IgaworksUnityPluginAOS.InitPlugin();

		IgaworksUnityPluginAOS.Common.startApplication();

		IgaworksUnityPluginAOS.Adpopcorn.setClientRewardEventListener();
		IgaworksUnityPluginAOS.Adpopcorn.setAdpopcornOfferwallEventListener();
	}

	void Start(){
		// -1 makes the pulse start by fading out from the initial alpha of 1.
		lightness = -1;

		IgaworksUnityPluginAOS.Common.startSession();

		IgaworksUnityPluginAOS.Adpopcorn.getClientPendingRewardItems();
	}
	public void touch()
	{

		StartCoroutine (LoadRoutine ());
	}

	IEnumerator LoadRoutine()
	{
		// The key array is filled before GameVar.Load runs, within the same routine.
		SetEncryptedKey();
		yield return StartCoroutine(Load());
		yield return null;

		AutoFade.LoadLevel ("LifeScene", 0.5f,0f,Color.black);
	}

	IEnumerator Load()
	{
		GameVar.Load ();
		yield return null;
	}

	void SetEncryptedKey()
	{
		EncryptedPlayerPrefs.keys = new string[5];

		EncryptedPlayerPrefs.keys[0] = "KEY_PLACEHOLDER_0";
		EncryptedPlayerPrefs.keys[1] = "KEY_PLACEHOLDER_1";
		EncryptedPlayerPrefs.keys[2] = "KEY_PLACEHOLDER_2";
		EncryptedPlayerPrefs.keys[3] = "KEY_PLACEHOLDER_3";
		EncryptedPlayerPrefs.keys[4] = "KEY_PLACEHOLDER_4";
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



	void LateUpdate()
	{

		// -1 fades down and 1 fades up, each at one alpha unit per second. A full sweep takes
		// about one second, about 60 frames at 60 fps. Any other value leaves txt untouched.
		if (lightness == -1) {

			alpha -= 1 * Time.deltaTime;
			if (alpha < 0) {
				alpha = 0;
				lightness = 1;
				// Returning here skips the color write, so txt keeps its last small positive alpha
				// until the next frame.
				return;
			}
			color.a = alpha;
			txt.color = color;
		} else if (lightness == 1) {
			alpha += 1 * Time.deltaTime;
			if (alpha > 1) {
				alpha = 1;
				lightness = -1;
			}
			color.a = alpha;
			txt.color = color;
		}
	}
}

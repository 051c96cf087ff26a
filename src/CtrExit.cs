/*
 * Shows an exit dialog that keeps the Back object visible while it is active. no() closes the
 * dialog, which hides Back again through OnDisable. Each link method plays the button sound and
 * then passes a fixed web address to Application.OpenURL.
 */
using UnityEngine;

public class CtrExit : MonoBehaviour {

	public GameObject Back;

	void OnEnable(){
		Back.SetActive(true);
	}
	
	void OnDisable(){
		// Back may already be destroyed when this object is disabled during teardown, and Unity's
		// null comparison catches that.
		if(Back != null){Back.SetActive(false);}
	}

	public void no(){
		SoundManager.GetInstance.PlaySound("button");
		gameObject.SetActive(false);
	}

	public void link01(){
		SoundManager.GetInstance.PlaySound("button");
		Application.OpenURL("https://play.google.com/store/apps/developer?id=SampleStudio");
	}

	public void link02(){
		SoundManager.GetInstance.PlaySound("button");
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.otherstudio.game02");
	}

	public void link03(){
		SoundManager.GetInstance.PlaySound("button");
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.samplestudio.game03");
	}

	public void link04(){
		SoundManager.GetInstance.PlaySound("button");
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.samplestudio.game04");
	}

	public void link05(){
		SoundManager.GetInstance.PlaySound("button");
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.samplestudio.game05");
	}

	public void link0101(){
		SoundManager.GetInstance.PlaySound("button");
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.samplestudio.game05");
	}
}

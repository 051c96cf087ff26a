using UnityEngine;

/// <summary>
/// Removes its own object 1.7 seconds after it starts.
/// </summary>
public class CtrPapyun : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		Destroy(this.gameObject, 1.7f);
	
	}

}

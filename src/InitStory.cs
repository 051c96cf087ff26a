/*
 * Scrolls this object upward every frame and starts a black fade into the LifeScene level once its
 * y reaches 400.
 */
using UnityEngine;

public class InitStory : MonoBehaviour {
	Vector3 temp;
	Transform story_t;
	
	void Start () {
		story_t = transform;
	}
	
	void LateUpdate(){
		Vector3 pos = story_t.position;
		if(pos.y >= 400){
			AutoFade.LoadLevel("LifeScene", 0.5f, 0, Color.black);
		}
		
		temp.x = story_t.position.x;
		// Multiplying by smoothDeltaTime gives a rise of about 150 units per second that is evened
		// out over frame spikes.
		temp.y = story_t.position.y + (150 * Time.smoothDeltaTime);
		temp.z = story_t.position.z;
		
		story_t.position = temp;
	}
}

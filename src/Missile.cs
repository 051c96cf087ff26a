/*
 * Destroys its game object ten seconds after it starts.
 */
using UnityEngine;

public class Missile : MonoBehaviour {
	void Start () {
		Destroy(gameObject, 10.0f);
	}
}

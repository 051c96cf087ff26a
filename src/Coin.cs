/*
 * Destroys each coin object 1.5 seconds after it starts.
 */
using UnityEngine;

public class Coin : MonoBehaviour {

	void Start()
	{
		Destroy (gameObject, 1.5f);
	}
}

/*
 * Destroys its own object 2.5 seconds after it starts.
 */
using UnityEngine;

public class CtrMoney : MonoBehaviour 
{

	void Start()
	{
		Destroy (gameObject, 2.5f);
	}


}

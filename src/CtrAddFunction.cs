/*
 * Hides or shows its own GameObject when asked.
 */
using UnityEngine;

public class CtrAddFunction : MonoBehaviour {

	public void Hide()
	{
		gameObject.SetActive(false);
	}

	public void Show()
	{
		gameObject.SetActive(true);
	}
}

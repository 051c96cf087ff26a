/*
 * Fades an Image in from transparent white. The fade starts 0.1 s after Start, and again on every
 * re-enable because OnDisable resets it. LateUpdate then raises alpha by 2 per second, so it
 * reaches 1 in about 0.5 s.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CtrAppearEffect : MonoBehaviour {

	private Image imag;
	private float alpha;
	private Color color = new Color(1,1,1,0);
	private int lightness = 0;
	private int e_index = 1;

	void Start()
	{
		imag = transform.GetComponent<Image>();

		StartCoroutine(Delay(0.1f));
	}
	
	void OnDisable()
	{
		alpha = 0;
		color.a = alpha;
		imag.color = color;
		// Setting -1 here starts the fade again as soon as the object is re-enabled, without the
		// 0.1 s delay, because Start runs only once.
		lightness = -1;
	}

	void LateUpdate () {
		if(lightness == -1)
		{
			alpha += 2 * Time.deltaTime;
			
			if( alpha >= 1 )
			{
				alpha = 1;
				color.a = alpha;
				imag.color = color;
				lightness = 1;
			}
			else
			{
				color.a = alpha;
				imag.color = color;
			}
		}
	}

	IEnumerator Delay(float d){
		yield return new WaitForSeconds(d);
		lightness = -1;
	}
}

/*
 * Tab panel: btn01 shows GroundScroll, btn02 shows JewarlyScroll, and btn03 hides both. Each
 * button plays a sound and then calls SetButtonColor, which tints the button of the visible scroll
 * with clicked_color and sets the other to none_clicked_color.
 */
using UnityEngine;
using UnityEngine.UI;

public class CtrWastObj : MonoBehaviour 
{
	public GameObject GroundScroll;
	public GameObject JewarlyScroll;

	/* Sprite */
	public Image button01_sprite;
	public Image button02_sprite;

	
	/// <summary>
	/// Color takes 0 to 1 channel values, so none_clicked_color's components are clamped to white;
	/// clicked_color is given in 0 to 255 Color32 values.
	/// </summary>
	Color none_clicked_color = new Color (255, 255, 255, 255);
	Color clicked_color = new Color32 (0, 255, 128, 255);

	void OnEnable()
	{
		// Syncs the tints with whichever scroll is active when the panel appears.
		SetButtonColor ();
	}

	public void btn01()
	{
		SoundManager.GetInstance.PlaySound ("button", false);

		// The scrolls must be switched before SetButtonColor, since it reads their activeSelf.
		GroundScroll.SetActive (true);
		JewarlyScroll.SetActive (false);

		SetButtonColor ();
	}

	public void btn02()
	{
		SoundManager.GetInstance.PlaySound ("button", false);

		GroundScroll.SetActive (false);
		JewarlyScroll.SetActive (true);

		SetButtonColor ();


	}

	public void btn03()
	{
		SoundManager.GetInstance.PlaySound ("button", false);

		GroundScroll.SetActive (false);
		JewarlyScroll.SetActive (false);

		SetButtonColor ();


	}

	private void SetButtonColor()
	{
		// GroundScroll is checked first, so if both scrolls are active only button01 shows as
		// clicked.
		if (GroundScroll.activeSelf) {
			button01_sprite.color = clicked_color;
			button02_sprite.color = none_clicked_color;
		} else if (JewarlyScroll.activeSelf) {
			button01_sprite.color = none_clicked_color;
			button02_sprite.color = clicked_color;
		} else {
			button01_sprite.color = none_clicked_color;
			button02_sprite.color = none_clicked_color;
		}
	}
}

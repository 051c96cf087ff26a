/*
 * Models a diggable ground block. Start hides the block if its saved flag shows it was already
 * dug, and StartDig begins a repeating timer. Each dig tick drains energy until the block is
 * removed, its flag is set by object name and the game is saved. The object's name decides which
 * of the seven GameVar flags it uses; a name outside the list touches none.
 */
using UnityEngine;

public class Hole : MonoBehaviour
{

	public CtrMe aCtrMe;
	BackManager aBackManager;
	/// <summary>
	/// At 100 per tick, 500 energy lasts five ticks. With a 1 s delay and a 1 s repeat, the block
	/// breaks about 5 s after StartDig.
	/// </summary>
	private int energy = 500;

	void Start()
	{
		aBackManager = GameObject.FindGameObjectWithTag("back_manager").GetComponent<BackManager>();
		if (gameObject.name.Equals("ground_dig01"))
		{
			gameObject.SetActive(!GameVar.HOLE01);
		}
		else if (gameObject.name.Equals("ground_dig02"))
		{
			gameObject.SetActive(!GameVar.HOLE02);
		}
		else if (gameObject.name.Equals("ground_dig03"))
		{
			gameObject.SetActive(!GameVar.HOLE03);
		}
		else if (gameObject.name.Equals("ground_dig04"))
		{
			gameObject.SetActive(!GameVar.HOLE04);
		}
		else if (gameObject.name.Equals("ground_dig05"))
		{
			gameObject.SetActive(!GameVar.HOLE05);
		}
		else if (gameObject.name.Equals("ground_dig06"))
		{
			gameObject.SetActive(!GameVar.HOLE06);
		}
		else if (gameObject.name.Equals("ground_dig_left"))
		{
			gameObject.SetActive(!GameVar.HOLE_LEFT);
		}
	}

	public void StartDig()
	{
		// The IsInvoking guard stops repeated calls from stacking timers, which would make digging
		// faster.
		if (!IsInvoking("dig"))
		{
			aBackManager.HideGun();
			InvokeRepeating("dig", 1f, 1f);
		}
	}

	public void dig()
	{
		energy -= 100;
		SoundManager.GetInstance.PlaySound("dril");
		// Once energy reaches zero the timer is cancelled first, so no further tick drains it
		// below zero.
		if (energy <= 0)
		{
			SoundManager.GetInstance.PlaySound("aesteoid");
			CancelInvoke("dig");
			aBackManager.SetIdle();
			aBackManager.Arrow_true();
			aCtrMe.HideDrill();

			if (gameObject.name.Equals("ground_dig01"))
			{
				GameVar.HOLE01 = true;
			}
			else if (gameObject.name.Equals("ground_dig02"))
			{
				GameVar.HOLE02 = true;
			}
			else if (gameObject.name.Equals("ground_dig03"))
			{
				GameVar.HOLE03 = true;
			}
			else if (gameObject.name.Equals("ground_dig04"))
			{
				GameVar.HOLE04 = true;
			}
			else if (gameObject.name.Equals("ground_dig05"))
			{
				GameVar.HOLE05 = true;
			}
			else if (gameObject.name.Equals("ground_dig06"))
			{
				GameVar.HOLE06 = true;
			}
			else if (gameObject.name.Equals("ground_dig_left"))
			{
				GameVar.HOLE_LEFT = true;
			}

			// Destroy takes effect at the end of the frame, so the Save below still runs and
			// stores the flag set above.
			Destroy(gameObject);
			GameVar.Save();
		}
	}
}

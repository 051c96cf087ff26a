/*
 * Takes numeric-string damage off a 600-point energy pool. At zero or below, it marks the cave
 * entrance broken, switches the ground to the cave, and saves.
 */
using UnityEngine;

public class CaveEnter : MonoBehaviour {

	private ZombieGround aZombieGround;
	int energy = 600;

	void Start () 
	{
		aZombieGround = GameObject.FindGameObjectWithTag ("ground_zombie").GetComponent<ZombieGround>();
	}

	public void gun(string power)
	{
		energy -= int.Parse(power);
		if (energy <= 0) 
		{
			SoundManager.GetInstance.PlaySound ("aesteoid", false);
			GameVar.CAVE_ENTER_BREAK = true;
			aZombieGround.SetCave ();
			GameVar.Save ();
		}
	}
}

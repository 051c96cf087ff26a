/*
 * Projectile that expires on a timer. On a qualifying trigger contact it sends its power to the
 * object it hit as a string gun message and destroys itself. Targets are matched by exact
 * GameObject name. For walls, the result also depends on the bullet's own name: gun01 shots are
 * only absorbed, while gun02 shots damage some walls directly and others only when a GameVar
 * progress flag is set.
 */
using UnityEngine;

public class Bullet : MonoBehaviour {
	
	public int power;
	
	// Use this for initialization
	void Start () {
		// Instantiate adds (Clone) to the prefab name, so the bullet's own name tells which weapon
		// fired it; house gun shots live 0.4 s, all others 0.25 s.
		if(name.Equals("house_gun01(Clone)") || name.Equals("house_gun02(Clone)")) {
			Destroy (gameObject, 0.4f);
		} else {
			Destroy (gameObject, 0.25f);
		}
	}
	
	void OnTriggerEnter2D(Collider2D other) {
		// Zombies, the boss and the three wave monsters always take damage, whichever gun fired.
		if(other.gameObject.name.Equals("zombie(Clone)")) {
			other.gameObject.SendMessage("gun", string.Empty+power);
			Destroy(gameObject);
		}  else if(other.gameObject.name.Equals("wall01_right")) {
			// A bullet named neither gun01 nor gun02 that hits a wall matches no inner branch and
			// flies on until its timer ends.
			if(name.Equals("gun01(Clone)")) {
				Destroy(gameObject);
			} else if(name.Equals("gun02(Clone)")) {
				other.gameObject.SendMessage("gun", string.Empty+power);
				Destroy(gameObject);
			}
		} else if(other.gameObject.name.Equals("wall_hongsu_left")) {
			if(name.Equals("gun01(Clone)")) {
				Destroy(gameObject);
			} else if(name.Equals("gun02(Clone)")) {
				if(GameVar.PAPER_ZOMBIE03_READ) {
					other.gameObject.SendMessage("gun", string.Empty+power);
				} 
				Destroy(gameObject);
			}
		} else if(other.gameObject.name.Equals("wall_boss_right")) {
			// This wall and wall01_left absorb shots from both guns without taking damage.
			if(name.Equals("gun01(Clone)")) {
				Destroy(gameObject);
			} else if(name.Equals("gun02(Clone)")) {
				Destroy(gameObject);
			}
		} else if(other.gameObject.name.Equals("wall02_right")) {
			if(name.Equals("gun01(Clone)")) {
				Destroy(gameObject);
			} else if(name.Equals("gun02(Clone)")) {
				other.gameObject.SendMessage("gun", string.Empty+power);
				Destroy(gameObject);
			}
		} else if(other.gameObject.name.Equals("wall03_right")) {
			if(name.Equals("gun01(Clone)")) {
				Destroy(gameObject);
			} else if(name.Equals("gun02(Clone)")) {
				other.gameObject.SendMessage("gun", string.Empty+power);
				Destroy(gameObject);
			}
		} else if(other.gameObject.name.Equals("wall04_right")) {
			if(name.Equals("gun01(Clone)")) {
				Destroy(gameObject);
			} else if(name.Equals("gun02(Clone)")) {
				other.gameObject.SendMessage("gun", string.Empty+power);
				Destroy(gameObject);
			}
		} else if(other.gameObject.name.Equals("boss01_z")) {
			other.gameObject.SendMessage("gun", string.Empty+power);
			Destroy(gameObject);
		} else if(other.gameObject.name.Equals("wall01_left")) {
			if(name.Equals("gun01(Clone)")) {
				Destroy(gameObject);
			} else if(name.Equals("gun02(Clone)")) {
				Destroy(gameObject);
			}
		} else if(other.gameObject.name.Equals("cave01")) {
			// The cave branch ignores which gun fired and always destroys the bullet; damage is
			// sent only while MISSION12 is set and MISSION13 is not.
			if(GameVar.MISSION12 && !GameVar.MISSION13) {
				other.gameObject.SendMessage("gun", string.Empty+power);
			} 
			Destroy(gameObject);
		} else if(other.gameObject.name.Equals("wall01_p_right")) {
			if(name.Equals("gun01(Clone)")) {
				Destroy(gameObject);
			} else if(name.Equals("gun02(Clone)")) {
				if(GameVar.PAPER_PORTAL_READ) {
					other.gameObject.SendMessage("gun", string.Empty+power);
				}
				Destroy(gameObject);
			}
		} else if(other.gameObject.name.Equals("d_01(Clone)")) {
			other.gameObject.SendMessage("gun", string.Empty+power);
			Destroy(gameObject);
		} else if(other.gameObject.name.Equals("d_02(Clone)")) {
			other.gameObject.SendMessage("gun", string.Empty+power);
			Destroy(gameObject);
		} else if(other.gameObject.name.Equals("d_03(Clone)")) {
			other.gameObject.SendMessage("gun", string.Empty+power);
			Destroy(gameObject);
		} else if(other.gameObject.name.Equals("wall_depence_zombie_left")) {
			if(name.Equals("gun01(Clone)")) {
				Destroy(gameObject);
			} else if(name.Equals("gun02(Clone)")) {
				if(GameVar.MISSION19 && !GameVar.MISSION20) {
					other.gameObject.SendMessage("gun", string.Empty+power);
				}
				Destroy(gameObject);
			}
		} else if(other.gameObject.name.Equals("wall_right_boosterzon")) {
			if(name.Equals("gun01(Clone)")) {
				Destroy(gameObject);
			} else if(name.Equals("gun02(Clone)")) {
				if(GameVar.ZONE_USE) {
					other.gameObject.SendMessage("gun", string.Empty+power);
				}
				Destroy(gameObject);
			}
		} else if(other.gameObject.name.Equals("wall_water_last_right")) {
			if(name.Equals("gun01(Clone)")) {
				Destroy(gameObject);
			} else if(name.Equals("gun02(Clone)")) {
				if(GameVar.ZONE_RED_USE) {
					other.gameObject.SendMessage("gun", string.Empty+power);
				}
				Destroy(gameObject);
			}
		}
	}
}

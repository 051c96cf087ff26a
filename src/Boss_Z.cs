/*
 * Boss enemy that paces between two named walls once GameVar.WALL01_BREAK is set and takes damage
 * from gun messages sent by bullets. At zero energy it records the defeat in GameVar.BOSS_Z, saves
 * and removes itself, and a boss already beaten is destroyed at Start.
 */
using UnityEngine;

public class Boss_Z : MonoBehaviour {
	private Transform t;
	private Vector3 temp_pos;
	private TextMesh energy_txt;
	
	private Quaternion front_rot = Quaternion.identity;
	private Quaternion back_rot = Quaternion.identity;
	
	private int d = -1;
	private int energy = 1800;
	
	// Use this for initialization
	void Start () {
		t = transform;
		
		energy_txt = t.FindChild("energy").gameObject.GetComponent<TextMesh>();
		energy_txt.text = string.Empty+energy;

		front_rot.eulerAngles = new Vector3(0, 0, 0);
		back_rot.eulerAngles = new Vector3(0, 180, 0);
		
		if(GameVar.BOSS_Z) {
			Destroy (gameObject);
		}
	}
	
	void LateUpdate () {
		if(!GameVar.WALL01_BREAK) return;
		
		temp_pos.x = t.position.x + d * 150 * Time.smoothDeltaTime;
		temp_pos.y = t.position.y;
		temp_pos.z = t.position.z;
		t.position = temp_pos;
	}
	
	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.name.Equals("wall_boss_right")) {
			d = -1;
			t.rotation = front_rot;
		} else if(other.gameObject.name.Equals("wall_hongsu_left")) {
			d = 1;
			t.rotation = back_rot;
		}
	}
	
	public void gun(string power) {
		// The power string goes through int.Parse, so it must be numeric; at power 100 the 1800
		// energy lasts 18 hits.
		energy -= int.Parse(power);
		energy_txt.text = string.Empty+energy;
		
		if(energy <= 0) {
			GameVar.BOSS_Z = true;
			GameVar.Save();
			
			Destroy(gameObject);
		}
	}
}

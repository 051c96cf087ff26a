/*
 * A zombie that patrols left and right between two named walls and loses energy when shot, and it
 * is destroyed once the energy reaches zero or below. sort picks which of the three energy pools
 * it uses. A sort other than 1, 2 or 3 leaves the label unset and makes gun do nothing.
 */
using UnityEngine;

public class DepenceZombie01 : MonoBehaviour {

	private Transform t;
	/// <summary>
	/// Direction sign: -1 moves left and 1 moves right. It starts at -1.
	/// </summary>
	private int d = -1;
	private Vector3 temp_pos;
	
	private Quaternion front_rot = Quaternion.identity;
	private Quaternion back_rot = Quaternion.identity;

	public int sort;
	private TextMesh energy_txt;

	private int energy01 = 100;
	private int energy02 = 5000;
	private int energy03 = 30000;

	// Use this for initialization
	void Start () {
	
		t = transform;
		energy_txt = t.FindChild ("energy").gameObject.GetComponent<TextMesh> ();

		if (sort == 1) {
			energy_txt.text = "" + energy01; 
		} else if (sort == 2) {
			energy_txt.text = "" + energy02; 
		} else if (sort == 3) {
			energy_txt.text = "" + energy03; 
		}
		
		front_rot.eulerAngles = new Vector3 (0, 0, 0);
		// Facing right is a 180° turn about Y.
		back_rot.eulerAngles = new Vector3 (0, 180, 0);

	}
	
	// Update is called once per frame
	void LateUpdate () {
	
		// While EARN is set, the zombie freezes in place.
		if (GameVar.EARN) {
			return;
		}

		// The zombie moves 150 units per second along x.
		temp_pos.x = t.position.x + d * 150 * Time.smoothDeltaTime;
		temp_pos.y = t.position.y;
		temp_pos.z = t.position.z;
		t.position = temp_pos;
	}
	
	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.name.Equals("wall_depence_zombie_right")) {
			d = -1;
			t.rotation = front_rot;
		}
		
		if(other.gameObject.name.Equals("wall_depence_zombie_left")) {
			d = 1;
			t.rotation = back_rot;
		}
	}

	/// <summary>
	/// power arrives as a string and is parsed, so non-numeric input throws. For example, sort 1
	/// hit with "30" goes from 100 to 70.
	/// </summary>
	public void gun(string power){

		if (sort == 1) {
			energy01 -= int.Parse(power);
			energy_txt.text = "" + energy01; 
			
			if (energy01 <= 0) {
				Destroy (this.gameObject);
			}
			
		} else if (sort == 2) {
			energy02 -= int.Parse(power);
			energy_txt.text = "" + energy02; 
			
			if (energy02 <= 0) {
				Destroy (this.gameObject);
			}
			
		} else if (sort == 3) {
			energy03 -= int.Parse(power);
			energy_txt.text = "" + energy03; 
			
			if (energy03 <= 0) {
				Destroy (this.gameObject);
			}
		}
	}
}

/*
 * An enemy that walks along x and turns around when it touches certain named walls. It shows its
 * remaining energy on a child TextMesh until gun hits bring that energy to zero.
 */
using UnityEngine;

public class Zombie : MonoBehaviour {

  Transform t;
  Vector3 temp_pos;
  TextMesh energy_txt;

  int d = -1;

  Quaternion front_rot = Quaternion.identity;
  Quaternion back_rot = Quaternion.identity;

  int energy = 250;

  void Start () { 
    t = transform;
    energy_txt = t.FindChild("energy").gameObject.GetComponent<TextMesh>();
    energy_txt.text = string.Empty + energy;

    front_rot.eulerAngles = new Vector3(0, 0, 0);
    // A 180° turn about y mirrors the zombie to face the other way.
    back_rot.eulerAngles = new Vector3(0, 180, 0);
  }

  void LateUpdate() {

    // d is −1 or 1, so the zombie moves 60 units per second left or right; at 60 frames per second
    // that is one unit per frame.
    temp_pos.x = t.position.x + (d * 60 * Time.smoothDeltaTime);
    temp_pos.y = t.position.y;
    temp_pos.z = t.position.z;

    t.position = temp_pos;
  }

  void OnTriggerEnter2D(Collider2D other) {
    if(other.gameObject.name.Equals("wall01_right") || other.gameObject.name.Equals("wall02_right")) {
      d = -1;
      t.rotation = front_rot;
    } else if( other.gameObject.name.Equals("wall_hongsu_left")) {
      d = 1;
      t.rotation = back_rot;
    }
  }

  public void gun(string power) {
    energy -= int.Parse(power);
    energy_txt.text = string.Empty + energy;

    if(energy <= 0) {
      GameVar.ZOMBIE_KILL++;
      Destroy(gameObject);
    }
  }
}

/*
 * A breakable wall that loses energy on each gun hit and swaps both child sprites to more damaged
 * images as its energy falls. At zero it moves itself far below the scene. Walls with known names
 * record the break in a GameVar flag and save it, and Start reads the same flags so a broken wall
 * stays hidden on later loads. Breaking wall_hongsu_left also shows an alert and, after a delay,
 * tells ZombieGround to move its sea.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Wall : MonoBehaviour {

  BackManager aBackManager;
  ZombieGround aZombieGround;
  Transform t;
  Vector3 me_pos;

  int energy = 1300;

  void Start () {

    aBackManager = GameObject.FindGameObjectWithTag("back_manager").GetComponent<BackManager>();
    aZombieGround = GameObject.FindGameObjectWithTag("ground_zombie").GetComponent<ZombieGround>();
    // The GameObject name selects the matching flag; a name with no branch is never hidden here.
    t = transform;

    //1.부서지는 벽 .
    if(gameObject.name.Equals("wall01_right")) {
      if(GameVar.WALL01_BREAK) {
        HidePosition();
      }
    } else if(gameObject.name.Equals("wall_hongsu_left")) {
      if(GameVar.WALL_WATER_BREAK) {
        HidePosition();
      }
    } else if(gameObject.name.Equals("wall02_right")) {
      if(GameVar.WALL02_RIGHT) {
        HidePosition();
      }
    } else if(gameObject.name.Equals("wall03_right")) {
      if(GameVar.WALL03_RIGHT) {
        HidePosition();
      }
    } else if(gameObject.name.Equals("wall04_right")) {
      if(GameVar.WALL04_RIGHT) {
        HidePosition();
      }
    } else if(gameObject.name.Equals("wall01_p_right")) {
      if(GameVar.WALL01_P_BREAK) {
        HidePosition();
      }
    } else if(gameObject.name.Equals("wall_depence_zombie_left")) {
      if(GameVar.wall_depence_zombie_left) {
        HidePosition();
      }
    } else if(gameObject.name.Equals("wall_right_boosterzon")) {
      if(GameVar.WALL_RIGHT_BOOSTERZONE) {
        HidePosition();
      }
    } else if(gameObject.name.Equals("wall_water_last_right")) {
      if(GameVar.WALL_WATER_LAST_RIGHT) {
        HidePosition();
      }
    }
  }

  void HidePosition() {
    me_pos.x = t.localPosition.x;
    // Only y changes, so the wall leaves view while its x and z stay as they were.
    me_pos.y = -10000f;
    me_pos.z = t.localPosition.z;
    t.localPosition = me_pos;
  }

  public void gun(string power) {
    // int.Parse throws on a non-numeric power string. Both thresholds are checked in turn, so a
    // hit taking energy from 1300 to 400 sets wall01 and then wall02.
    energy -= int.Parse(power);


    if(energy < 1000) {
      transform.FindChild("img01").gameObject.GetComponent<tk2dSprite>().SetSprite("wall01");
      transform.FindChild("img02").gameObject.GetComponent<tk2dSprite>().SetSprite("wall01");
    }

    if(energy < 450) {
      transform.FindChild("img01").gameObject.GetComponent<tk2dSprite>().SetSprite("wall02");
      transform.FindChild("img02").gameObject.GetComponent<tk2dSprite>().SetSprite("wall02");
    }

    // Each named branch sets its flag before GameVar.Save so the break persists; the final branch
    // hides an unnamed wall without saving, so that wall returns on reload.
    if(energy <= 0) {

      SoundManager.GetInstance.PlaySound("aesteoid", false);

      if(gameObject.name.Equals("wall01_right")) {
        GameVar.WALL01_BREAK = true;
        HidePosition();
        GameVar.Save();
      } else if (gameObject.name.Equals("wall_hongsu_left")) {
        GameVar.WALL_WATER_BREAK = true;
        HidePosition();

        // This runs on the wall itself, which is moved rather than disabled, so the coroutine
        // keeps running.
        StartCoroutine("alert");
        GameVar.Save();
      } else if(gameObject.name.Equals("wall01_p_right")) {
        GameVar.WALL01_P_BREAK = true;
        HidePosition();
        GameVar.Save();
      } else if(gameObject.name.Equals("wall02_right")) {
        GameVar.WALL02_RIGHT = true;
        HidePosition();
        GameVar.Save();
      } else if(gameObject.name.Equals("wall03_right")) {
        GameVar.WALL03_RIGHT = true;
        HidePosition();
        GameVar.Save();
      } else if(gameObject.name.Equals("wall04_right")) {
        GameVar.WALL04_RIGHT = true;
        HidePosition();
        GameVar.Save();
      } else if(gameObject.name.Equals("wall_depence_zombie_left")) {
        GameVar.wall_depence_zombie_left = true;
        HidePosition();
        GameVar.Save();
      }  else if(gameObject.name.Equals("wall_right_boosterzon")) {
        GameVar.WALL_RIGHT_BOOSTERZONE = true;
        HidePosition();
        GameVar.Save();
      } else if(gameObject.name.Equals("wall_water_last_right")) {
        GameVar.WALL_WATER_LAST_RIGHT = true;
        HidePosition();
        GameVar.Save();
      } else {
        HidePosition();
      }
    }
  }

  IEnumerator alert() {
    aBackManager.Alert("은신처 위로 대피하세요! 곧 범람합니다!");

    // After the pause, isHongsu reads WALL_WATER_BREAK, which is already set, and moves the sea.
    yield return new WaitForSeconds(3.5f);
    aZombieGround.isHongsu();
  }

}

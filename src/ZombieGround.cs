/*
 * Sets up the zombie area from saved GameVar flags: visibility of house, gitbal, portal and cave,
 * the sea's x position, and which note boxes appear. Setting must look up sea_t and cave_t before
 * isHongsu and SetCave use them. Opening a box swaps it for its paper. paper01 and paper02 open
 * the shared popup with the note for the current mission window, and Wall calls isHongsu when the
 * flood wall breaks.
 */
using UnityEngine;

public class ZombieGround : MonoBehaviour {

  Transform t;
  public GameObject GrimPop;

  Vector3 sea_pos;
  Transform sea_t;
  Transform cave_t;

  void Start () {
    t = transform;
    Setting();
  }

  public void Setting() {
    t.FindChild("house").gameObject.SetActive(GameVar.HOUSE01); 
    t.FindChild("gitbal").gameObject.SetActive(GameVar.GITBAL);
    t.FindChild("portal_z").gameObject.SetActive(!GameVar.GITBAL);
    sea_t = t.FindChild("sea_z");
    isHongsu();
    cave_t = t.FindChild("cave");
    SetCave();
    BoxSetting();
  }

  public void BoxSetting() {
    // && binds tighter than ||, so box01 shows when any of three mission windows, such as
    // MISSION01 done and MISSION02 not, is open and its note is unread.
    if(GameVar.MISSION01 && !GameVar.MISSION02 && !GameVar.PAPER_ZOMBIE01_READ ||
       (GameVar.MISSION04 && !GameVar.MISSION05 && !GameVar.PAPER_ZOMBIE02_READ ||
       (GameVar.MISSION08 && !GameVar.MISSION09 && !GameVar.PAPER_ZOMBIE03_READ))) {
      t.FindChild("box01").gameObject.SetActive(true);
    } else {
      t.FindChild("box01").gameObject.SetActive(false);
    }

    if(GameVar.MISSION11 && !GameVar.MISSION12 && !GameVar.PAPER_ZOMBIE04_READ) {
      t.FindChild("box02").gameObject.SetActive(true);
    } else {
      t.FindChild("box02").gameObject.SetActive(false);
    }
  }

  public void SetCave() {
    cave_t.FindChild("cave01").gameObject.SetActive(!GameVar.CAVE_ENTER_BREAK);
  }

  public void OpenBox01() {
    t.FindChild("box01").gameObject.SetActive(false);
    t.FindChild("paper01").gameObject.SetActive(true);
  }

  public void OpenBox02() {
    t.FindChild("box02").gameObject.SetActive(false);
    t.FindChild("paper02").gameObject.SetActive(true);
  }

  public void ReadPaper01() {
    t.FindChild("paper01").gameObject.SetActive(false);
  }

  public void ReadPaper02() {
    t.FindChild("paper02").gameObject.SetActive(false);
  }

  public void isHongsu() {
    if(GameVar.WALL_WATER_BREAK) {
      // The sea changes only in x: it uses one value once the flood wall is broken and another
      // otherwise.
      sea_pos.x = 725.5f;
      sea_pos.y = sea_t.localPosition.y;
      sea_pos.z = sea_t.localPosition.z;
      sea_t.localPosition = sea_pos;
    } else {
      sea_pos.x = -2673.511f;
      sea_pos.y = sea_t.localPosition.y;
      sea_pos.z = sea_t.localPosition.z;
      sea_t.localPosition = sea_pos;
    }
  }

  public void paper01() {
    GrimPop.SetActive(true);
    // The first matching mission window picks the note; if none matches, the popup opens without
    // SetSort being sent.
    if(GameVar.MISSION01 && !GameVar.MISSION02) {
      GrimPop.SendMessage("SetSort", "paper_zombie_01");
    } else if(GameVar.MISSION04 && !GameVar.MISSION05) {
      GrimPop.SendMessage("SetSort", "paper_zombie_02");
    } else if(GameVar.MISSION08 && !GameVar.MISSION09) {
      GrimPop.SendMessage("SetSort", "paper_zombie_03");
    }
  }

  public void paper02() {
    GrimPop.SetActive(true);
    if(GameVar.MISSION11 && !GameVar.MISSION12) {
      GrimPop.SendMessage("SetSort", "paper_zombie_04");
    }
  }

}

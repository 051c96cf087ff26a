/*
 * Syncs the water area's child objects to saved GameVar flags and opens the shared picture popup
 * for its two notes. Setting runs at Start and can be called again after the flags change.
 */
using UnityEngine;

public class WaterGround : MonoBehaviour {

  public GameObject GrimPop;

  Transform t;

  void Start () {
    t = transform;
    Setting();
  }

  public void Setting() {
    ShowJamsuPoint();
    OpenZone_Red();
    OpenQuizDoor();
  }

  public void ShowJamsuPoint() {
    t.FindChild("jamsu_point").gameObject.SetActive(GameVar.PAPER_WATER01_READ);
  }

  public void paper01() {
    GrimPop.SetActive(true);
    // SendMessage reaches whichever component on GrimPop defines SetSort, and the string selects
    // the note shown.
    GrimPop.SendMessage("SetSort", "paper_water_01");
  }

  public void paper02() {
    GrimPop.SetActive(true);
    GrimPop.SendMessage("SetSort", "paper_water_last01");
  }

  public void ReadPaper01() {
    t.FindChild("paper01_w").gameObject.SetActive(false);
    ShowJamsuPoint();
  }

  public void ReadPaper02() {
    t.FindChild("paper02_w").gameObject.SetActive(false);
    ShowJamsuPoint();
  }

  public void OpenZone_Red() {
    t.FindChild("zone_red").gameObject.SetActive(GameVar.ZONE_RED);
  }

  public void OpenQuizDoor() {
    t.FindChild("door_water_quiz").gameObject.SetActive(!GameVar.QUIZ_LAST_OPEN);
  }

}

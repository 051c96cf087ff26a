/*
 * Moves the object outward by half the width the screen gains over a 960×640 layout, to the left
 * when aLeft is set.
 */
using UnityEngine;

public class StartPos : MonoBehaviour {

  public bool aLeft = true;

  private Transform aTr;
  private Vector3 aPos;

  void Start () { 

    float acalScreenHg = Screen.height;
    float acalScreenWd = Screen.width;
    float caWd = 640 * (acalScreenWd / acalScreenHg);

    Debug.Log("acalScreenWd : " + caWd);

    // On a 1136×640 screen, 1136 − 960 = 176, so the object shifts 88; narrower screens give a
    // negative value and shift it inward.
    caWd = caWd - 960;
    Debug.Log("acalScreenWd : " + caWd);

    aTr = gameObject.transform;
    aPos = aTr.localPosition;

    if(aLeft) {
      aPos.x -= caWd / 2;
      aTr.localPosition = aPos;
    } else {
      aPos.x += caWd / 2;
      aTr.localPosition = aPos;
    }



  }

}

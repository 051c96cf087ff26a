/*
 * Animates a tk2d camera's zoom factor between a lower and an upper bound. It ramps toward the
 * upper bound while boolmax is true and toward the lower bound otherwise. The message handlers
 * flip the direction or move the bounds, and Update applies the change each frame.
 */
using UnityEngine;

public class CtrlCamZoomMove : MonoBehaviour {

  public tk2dCamera aTk2dZoomCam;

  private float currentvalue = 1.0f;
  private float valueMin = 0.8f;
  private float valueMax = 1.0f;

  private float accelerateTime = 1.0f; // 수치가 높을 수록 느림.
  private float timePassed;

  public bool boolmax = true;

  GameManager aGameManager;

  void Start () {
    aGameManager = GameObject.FindGameObjectWithTag("gamemanager").GetComponent<GameManager>();
  }

  // Update is called once per frame
  void Update () {
    if(boolmax) {
      if(currentvalue >= valueMax) {
        // Holding timePassed at zero while at the limit makes the next reversal ramp from its
        // start.
        timePassed = 0f;
      } else {
        timePassed += Time.deltaTime;

        // Lerp clamps its fraction, so the ramp lasts accelerateTime seconds; at 0.5 s the value
        // is 0.8 + 0.2 × 0.5 = 0.9.
        currentvalue = Mathf.Lerp(valueMin, valueMax, timePassed / accelerateTime);
        aTk2dZoomCam.ZoomFactor = currentvalue;
      }
    } else { // minus
      if(currentvalue <= valueMin) { 
        timePassed = 0f;
      } else {
        timePassed += Time.deltaTime;

        currentvalue = Mathf.Lerp(valueMax, valueMin, timePassed / accelerateTime);
        aTk2dZoomCam.ZoomFactor = currentvalue;
      }
    }
  }

  void OnGonGetSpicyFruitEvent() {
    valueMin = 0.7f;
    boolmax = false;
  }

  void OnGonStopFiringEvent() {
    boolmax = true;
  }

  /// <summary>
  /// Raising valueMax above currentvalue resumes zooming in from the current zoom, now toward 1.4.
  /// </summary>
  void OnShowZoomInEvent() {
    valueMin = currentvalue;
    timePassed = 0f;
    valueMax = 1.4f;
    boolmax = true;
  }

}

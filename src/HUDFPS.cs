using UnityEngine;

public class HUDFPS : MonoBehaviour {

  public float updateInterval = 0.5f;
  public GUIStyle style;

  private float accum; // FPS accumulated over the interval
  private float minframe = 60;
  private int frames; // Frames drawn over the interval
  private float timeleft; // Left time for current interval

  private string tframe;

  void Start() {
    timeleft=updateInterval;
  }

  void Update() {
    timeleft -= Time.deltaTime;
    // Scaled by timeScale, so a paused game reads 0 FPS.
    accum += Time.timeScale/Time.deltaTime;
    ++frames;

    // Interval ended - update GUI text and start new interval
    if( timeleft <= 0.0f ) {
      // Average of per-frame rates, e.g. frames at 60 and 40 FPS give 50.
      float fps = accum/frames;
      // minframe starts at 60 and never rises, so it keeps the lowest interval average seen.
      minframe = Mathf.Min(minframe, fps);
      tframe = string.Format("{0:F2} FPS",fps);
      if(fps < 30f) {
        style.normal.textColor = Color.red;
      } else if(fps < 50f) {
        style.normal.textColor = Color.yellow;
      } else {
        style.normal.textColor = Color.blue;
      }
      timeleft = updateInterval;
      accum = 0f;
      frames = 0;
    }
  }

  void OnGUI() {
    // Display the GUI
    GUI.Label(new Rect(10, Screen.height-50, 300, 80), tframe+" min("+string.Format("{0:F2} FPS",minframe) + ")", style);
  }
}

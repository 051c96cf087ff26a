using UnityEngine;
using System.Collections;

public class SoundAutoDestruct : MonoBehaviour {

  // a very simple self-destruct script

  AudioSource sound;

  public SoundAutoDestruct() {

  }

  void OnEnable() {

    sound = gameObject.GetComponent<AudioSource>();

    //Starting a looping co-routine that checks if we're done playing the sound and if so destroy it
    StartCoroutine("CheckIfAlive");
  }

  IEnumerator CheckIfAlive() { 
    while (true) {
      yield return new WaitForSeconds(0.5f);//동시에 처리하던 거 0.5초쉬고 다음0.5초 실행

      // Polled every 0.5 s: the object outlives its sound by up to that, and a never-started
      // source goes at the first check.
      if (!sound.isPlaying) {
        sound.Stop();
        Destroy(gameObject);
      }
    }//루프
  }

}

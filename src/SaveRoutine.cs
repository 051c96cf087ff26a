/*
 * SaveCall runs GameVar.Save inside a nested coroutine, which then waits one frame before
 * finishing.
 */
using UnityEngine;
using System.Collections;

public class SaveRoutine : MonoBehaviour {

  public SaveRoutine() {
  }

  public void SaveCall() {
    StartCoroutine(aSaveRoutine());
  }

  IEnumerator aSaveRoutine() {

    yield return StartCoroutine(Save());

  }

  IEnumerator Save() {

    GameVar.Save();

    yield return null;

  }

}

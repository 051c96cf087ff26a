/*
 * Every 10 seconds while enabled, this saves the position through the tagged BackManager and saves
 * the game variables, then gives the device identifier to the ad plugin and queries its points.
 */
using UnityEngine;
using System.Collections;

public class AutoSave : MonoBehaviour {

  private BackManager aBackManager;

  public AutoSave() {
  }

  void OnEnable() {

    aBackManager = GameObject.FindGameObjectWithTag("back_manager").GetComponent<BackManager>();

    StartCoroutine("CheckIfAliveForSave");
  }

  IEnumerator CheckIfAliveForSave() { 
    while (true) {
      yield return new WaitForSeconds(10);
      aBackManager.SavePosision();
      GameVar.Save();
      TnkAd.Plugin.Instance.setUserName(SystemInfo.deviceUniqueIdentifier);
      TnkAd.Plugin.Instance.queryPoint("tnkhandler");
    }//루프
  }

}

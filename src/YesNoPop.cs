/*
 * Caches the Text components on the children named expl and price when the popup starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class YesNoPop : MonoBehaviour {

  Text explain_txt;
  Text price_txt;

  long price;

  void Start() {
    explain_txt = transform.FindChild("expl").gameObject.GetComponent<Text>();
    price_txt = transform.FindChild("price").gameObject.GetComponent<Text>();
  }

  public void SetSort(string s) {
    if(s.Equals("aa")) {
    }
  }

  public void ok() {
  }

  public void no() {
  }

}

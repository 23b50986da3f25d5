/*
 * Shortly after being enabled, wraps the sibling UILabel's text between front and end, with spaces
 * between them.
 */
using UnityEngine;

public class AddString : MonoBehaviour {
  public string front;
  public string end;

  void OnEnable () {
    Invoke("LateStart", 0.1f);
  }

  void LateStart () {
    var label = GetComponent<UILabel>();
    label.text = front + " " + label.text + " " + end;
  }
}

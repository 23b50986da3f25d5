/*
 * Adds rotation deltas to the local Euler angles only while marked selected.
 */
using UnityEngine;

public class RotateTarget : MonoBehaviour {
  bool selected;

  public void Selected (bool value) {
    selected = value;
  }

  public void Rotate (Vector3 delta) {
    if (selected)
      transform.localEulerAngles += delta;
  }
}

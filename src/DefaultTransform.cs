/*
 * Records the local transform at Awake and applies later changes relative to it: position and
 * rotation offsets are added, and scale is multiplied per axis.
 */
using UnityEngine;

public class DefaultTransform : MonoBehaviour {
  [HideInInspector] public Vector3 defaultPos;
  [HideInInspector] public Vector3 defaultRot;
  [HideInInspector] public Vector3 defaultScale = Vector3.one;

  void Awake () {
    defaultPos = transform.localPosition;
    defaultRot = transform.localEulerAngles;
    defaultScale = transform.localScale;
  }

  public void Position (Vector3 pos) {
    transform.localPosition = defaultPos + pos;
  }

  public void Rotation (Vector3 rot) {
    transform.localEulerAngles = defaultRot + rot;
  }

  public void Scale (Vector3 scale) {
    // For example, a default of (2,2,2) with scale (1,0.5,1) gives (2,1,2).
    transform.localScale = Vector3.Scale(defaultScale, scale);
  }

  /// <summary>
  /// Zero offsets and unit scale restore the values captured at Awake.
  /// </summary>
  public void ResetToDefault () {
    Position(Vector3.zero);
    Rotation(Vector3.zero);
    Scale(Vector3.one);
  }
}

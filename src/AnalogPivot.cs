/*
 * Turns a value into a Z rotation by mapping 0..maxValue linearly onto the minMax angle range.
 */
using UnityEngine;

public class AnalogPivot : MonoBehaviour {
  public Vector2 minMax;
  public float maxValue = 1;
  float curValue;

  public void SetValue (float value) {
    // For example, with minMax (0,180), maxValue 1 and value 0.5, the angle is 90; values above
    // maxValue clamp to 180.
    curValue = Mathf.Lerp(minMax.x, minMax.y, Mathf.Clamp01(value / maxValue));
    transform.localEulerAngles = new Vector3(0, 0, curValue);
  }
}

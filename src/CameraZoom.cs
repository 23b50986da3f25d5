/*
 * Moves the object along local Z between min and max depending on how directly it faces world
 * forward.
 */
using UnityEngine;

public class CameraZoom : MonoBehaviour {
  public float min;
  public float max;
  Vector3 pos;
  float dot = 1;

  void Update () {
    // This approaches 1 when forward is parallel to world Z and 0 when it is perpendicular.
    dot = Mathf.Lerp(dot, Mathf.Abs(Vector3.Dot(transform.forward, Vector3.forward)), Time.deltaTime * 2);
    pos.z = Mathf.Lerp(min, max, dot);
    transform.localPosition = pos;
  }
}

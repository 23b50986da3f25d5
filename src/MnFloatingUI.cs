/*
 * Holds the floating-label camera and spawns a FloatingUI on a new object aimed at a target.
 */
using UnityEngine;

public class MnFloatingUI : MonoBehaviour {
  public Camera floatingCam;

  public FloatingUI SpawnNew (Transform target) {
    var floatingUI = new GameObject("FloatingUI").AddComponent<FloatingUI>();
    floatingUI.target = target;
    return floatingUI;
  }
}

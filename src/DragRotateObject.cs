/*
 * Turns UI drag and press events into rotation and selection calls on a RotateTarget.
 */
using UnityEngine;

public class DragRotateObject : MonoBehaviour {
  public RotateTarget target;

  void Start () {
    // The object starts deselected.
    OnPress(false);
  }

  Vector3 deltaN;

  void OnDrag (Vector2 delta) {
    // Swapping the axes makes horizontal drag rotate about Y and vertical drag about X.
    deltaN.x = -delta.y;
    deltaN.y = delta.x;
    target.Rotate(deltaN);
  }

  void OnPress (bool pressed) {
    target.Selected(pressed);
  }
}

/*
 * Each frame, places this UI object at its target's viewport position through the floating UI
 * camera, keeps it inside screen margins, and shrinks it with depth.
 */
using UnityEngine;

public class FloatingUI : MonoBehaviour {
  public Transform target;

  public UILabel label;
  public UI2DSprite sprite;

  Vector3 viewPos;
  Vector3 uiPos;

  void Update () {
    Follow();
    Scale();
  }

  void Follow () {
    viewPos = Camera.main.WorldToViewportPoint(target.position);
    // When the target is behind the camera, x is mirrored and y snaps to 0 or 1 before clamping.
    if (viewPos.z < 0) {
      viewPos.x = 1 - viewPos.x;
      viewPos.y = Mathf.CeilToInt(-viewPos.y);
    }

    // stay inside screen
    viewPos.x = Mathf.Clamp(viewPos.x, 0.02f, 0.98f);
    viewPos.y = Mathf.Clamp(viewPos.y, 0f, 0.96f);

    // Depth is compressed to a small z value, which the Scale step reads back.
    viewPos.z *= 0.002f;
    uiPos = Singleton<MnFloatingUI>.ins.floatingCam.ViewportToWorldPoint(viewPos);
    transform.position = uiPos;
  }

  void Scale () {
    // For example, |z| = 0.1 gives a scale of 0.74, and any |z| of 0.25 or more bottoms out at
    // 0.35.
    transform.localScale = Vector3.one * Mathf.Lerp(1, 0.35f, Mathf.Abs(uiPos.z) * 4);
  }
}

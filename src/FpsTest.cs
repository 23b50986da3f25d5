/*
 * Shows a smoothed FPS reading, the quality level and the antialiasing setting on screen.
 */
using UnityEngine;

public class FpsTest : MonoBehaviour {
  public float curFPS;
  float dt;
  public GUIStyle style;

  void Update () {
    FPS();
  }

  void FPS () {
    // Frame time eases toward the latest unscaled delta, so the reading smooths out spikes and
    // ignores timeScale.
    dt = Mathf.Lerp(dt, Time.unscaledDeltaTime, Time.unscaledDeltaTime * 2);
    curFPS = 1 / dt;
  }

  void OnGUI () {
    GUI.Label(new Rect(10, 10, 100, 20), "FPS: " + curFPS.ToString("F0"), style);
    GUI.Label(new Rect(10, 40, 100, 20), "Q: " + QualitySettings.GetQualityLevel(), style);
    GUI.Label(new Rect(10, 70, 100, 20), "AA: " + QualitySettings.antiAliasing, style);
  }
}

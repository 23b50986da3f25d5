/*
 * Holds the settings window object, which MnGameUI.Clean hides.
 */
using UnityEngine;

public class MnSettings : MonoBehaviour {
  public GameObject settingsWindow;
}

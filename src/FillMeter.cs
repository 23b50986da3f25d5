/*
 * Holds references to a fill sprite and a label and has no behavior of its own.
 */
using UnityEngine;

public class FillMeter : MonoBehaviour {
  public UISprite fill;
  public UILabel label;
}

/*
 * Serializable per-car save data: byte fields, a paint flag array and an owned flag.
 */
using System;

[Serializable]
public class AssetCarSave {
  public byte id;
  public byte lastWheel;
  public byte lastColor;
  public bool[] paints;
  public bool owned;
}

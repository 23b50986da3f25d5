/*
 * Holds the current car's save data; isCarOK reports whether that car is owned.
 */
using UnityEngine;

public class MnAssets : MonoBehaviour {
  public AssetCarSave currentCarSave = new AssetCarSave();

  public bool isCarOK () {
    return currentCarSave.owned;
  }
}

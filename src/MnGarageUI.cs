/*
 * Records a chosen color id on the current car's save.
 */
using UnityEngine;

public class MnGarageUI : MonoBehaviour {
  public void SelectColor (byte id) {
    Singleton<MnAssets>.ins.currentCarSave.lastColor = id;
  }
}

/*
 * Spawns a floating UI marker for this object at Start and mirrors this object's enable, disable
 * and destroy onto it.
 */
using UnityEngine;

public class FloatingWorld : MonoBehaviour {
  public FloatingUI floatingUI;

  void Start () {
    floatingUI = Singleton<MnFloatingUI>.ins.SpawnNew(transform);
  }

  void OnEnable () {
    // OnEnable can run before Start assigns the marker, so it may still be null here.
    if(floatingUI)
      floatingUI.gameObject.SetActive(true);
  }

  void OnDisable () {
    if(floatingUI)
      floatingUI.gameObject.SetActive(false);
  }

  void OnDestroy () {
    if (floatingUI)
      Destroy(floatingUI.gameObject);
  }
}

/*
 * FreesMenu runs Clean to hide freesUI, unlockAllCarsUI and the settings window found through
 * Singleton before showing freesUI; RestorePurchase logs when Billing reports nothing restored.
 */
using UnityEngine;

public class MnGameUI : MonoBehaviour {
  public GameObject freesUI;
  public GameObject unlockAllCarsUI;
  public GameObject storeUI;

  public void FreesMenu () {
    Clean();
    freesUI.SetActive(true);
  }

  // Not the store, so that Store's toggle can close it.
  public void Clean () {
    freesUI.SetActive(false);
    unlockAllCarsUI.SetActive(false);
    Singleton<MnSettings>.ins.settingsWindow.SetActive(false);
  }

  public void RestorePurchase () {
    if (!Billing.RestorePurchases())
      Debug.Log("Nothing was restored");
  }
}

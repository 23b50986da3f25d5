/*
 * Pays coins, saved at once, only when an ad is ready and showing it succeeds.
 */
using UnityEngine;

public class MnUnity : MonoBehaviour {
  public void TryShowRewarded (int coins) {
    if (Ads.IsReady() && Ads.Show())
      Singleton<MnPlayer>.ins.AddMoney(coins, true);
  }
}

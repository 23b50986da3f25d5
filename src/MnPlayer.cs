/*
 * Holds coins and a level save, loaded from PlayerPrefs in Awake; AddMoney persists coins only
 * when save is true, and the AddMoneyLate coroutine adds them after an unscaled delay.
 */
using System.Collections;
using UnityEngine;

public class MnPlayer : MonoBehaviour {
  public int money;
  public LevelSave levelSave = new LevelSave();

  void Awake () {
    money = PlayerPrefs.GetInt("money");
    levelSave.Load();
  }

  public void AddMoney (int amount, bool save) {
    money += amount;
    if (save)
      PlayerPrefs.SetInt("money", money);
  }

  public IEnumerator AddMoneyLate (float delay, int amount, bool save) {
    yield return StartCoroutine(CoroutineUtils.WaitForUnscaledSeconds(delay));
    AddMoney(amount, save);
  }
}

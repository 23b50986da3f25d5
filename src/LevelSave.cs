/*
 * Keeps two level numbers and reads or writes them as PlayerPrefs ints, where a missing key reads
 * as 0.
 */
using UnityEngine;

public class LevelSave {
  public int curLevel;
  public int nextLevel;

  public void Load () {
    curLevel = PlayerPrefs.GetInt("curLevel");
    nextLevel = PlayerPrefs.GetInt("nextLevel");
  }

  public void Save () {
    PlayerPrefs.SetInt("curLevel", curLevel);
    PlayerPrefs.SetInt("nextLevel", nextLevel);
  }
}

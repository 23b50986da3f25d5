/*
 * Loads the 1_MainMenu scene through MnLoader with the loading screen shown.
 */
using UnityEngine;

public class MnLevelMap : MonoBehaviour {
  public void MainMenu () {
    Singleton<MnLoader>.ins.LoadLevel("1_MainMenu", true);
  }
}

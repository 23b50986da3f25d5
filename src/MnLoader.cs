/*
 * Loads a scene by build index or name after showing or hiding the loading screen as asked; Quit
 * forwards to Application.Quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MnLoader : MonoBehaviour {
  public GameObject loadingScreen;

  public void LoadLevel (int index, bool showLoading) {
    loadingScreen.SetActive(showLoading);
    SceneManager.LoadScene(index);
  }

  public void LoadLevel (string name, bool showLoading) {
    loadingScreen.SetActive(showLoading);
    SceneManager.LoadScene(name);
  }

  public void Quit () {
    Application.Quit();
  }
}

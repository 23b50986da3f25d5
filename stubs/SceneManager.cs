// Stand-in for Unity's scene loading: a load is printed and recorded.
using System;

namespace UnityEngine.SceneManagement;

public static class SceneManager {
  public static string loadedScene;
  public static void LoadScene (string sceneName) => Console.WriteLine("LoadScene " + (loadedScene = sceneName));
  public static void LoadScene (int sceneBuildIndex) => LoadScene(sceneBuildIndex.ToString());
}

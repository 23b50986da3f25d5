// The host's part: builds the menu scene and presses the buttons named on the command line.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

// Builds the scene, then for each argument calls the UIHelper method of that name, runs ten 0.1 s
// frames so invokes and coroutines due within a second can fire, and prints coins, open windows,
// loaded scene, opened URL and the car label's viewport position on the UI camera.
var helper = MenuScene.Build();
var car = Singleton<FloatingWorld>.ins;
foreach (var button in args) {
  new EventDelegate(helper, button).Execute();
  Engine.Frame(0.1f, 10);
  var ui = Singleton<MnGameUI>.ins;
  // Lists only the active windows, by the names Window gave them.
  var open = new[] { ui.freesUI, ui.unlockAllCarsUI, ui.storeUI, Singleton<MnSettings>.ins.settingsWindow }.Where(w => w.activeSelf).Select(w => w.name);
  var label = Singleton<MnFloatingUI>.ins.floatingCam.WorldToViewportPoint(car.floatingUI.transform.position);
  Console.WriteLine($"{button}: coins {Singleton<MnPlayer>.ins.money}; open: {string.Join(", ", open)}; "
      + $"scene: {SceneManager.loadedScene}; URL: {Application.openedURL}; car label on screen at {label}");
}

public static class MenuScene {
  public static T Add<T> () where T : Component, new() => new GameObject(typeof(T).Name).AddComponent<T>();

  static GameObject Window (string name) {
    var window = new GameObject(name);
    // Windows start inactive, so they count as closed until a button shows them.
    window.SetActive(false);
    return window;
  }

  public static UIHelper Build () {
    Add<Camera>().gameObject.tag = "MainCamera";
    var floating = Add<MnFloatingUI>();
    floating.floatingCam = floating.gameObject.AddComponent<Camera>();
    var ui = Add<MnGameUI>();
    ui.freesUI = Window("free coins");
    ui.unlockAllCarsUI = Window("unlock all cars");
    ui.storeUI = Window("store");
    Add<MnSettings>().settingsWindow = Window("settings");
    Add<MnLoader>().loadingScreen = Window("loading");
    // Marks the current car owned, so isCarOK passes from the start.
    Add<MnAssets>().currentCarSave.owned = true;
    Add<MnPlayer>();
    Add<MnLevelMap>();
    Add<MnUnity>();
    Add<MnFacebook>();
    Add<FloatingWorld>().transform.position = new Vector3(2, 1, 10);
    return Add<UIHelper>();
  }
}

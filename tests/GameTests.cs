/*
 * Each test starts from the constructor's reset and rebuilt scene, adds components with Add,
 * advances time with Engine.Frame, presses UIHelper buttons by name or sends messages, and checks
 * fields, PlayerPrefs and what SceneManager, Application and UM_ShareUtility recorded.
 */
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static MenuScene;

// The engine stand-in's state is static: the tests, in one class, run one at a time, each on a fresh menu scene.
public class GameTests {
  UIHelper helper;
  /// <summary>
  /// Looked up on each use: Reset destroys the last test's objects, so Singleton's cached one tests
  /// false and a fresh search runs.
  /// </summary>
  MnGameUI ui => Singleton<MnGameUI>.ins;
  MnPlayer player => Singleton<MnPlayer>.ins;

  public GameTests () {
    // Reset comes first so FindObjectOfType cannot find an earlier test's objects, and MnPlayer's
    // Awake in Build reads 0 coins from the cleared PlayerPrefs.
    Engine.Reset();
    helper = Build();
  }

  void Press (string button) => new EventDelegate(helper, button).Execute();

  [Fact]
  public void AddStringWrapsTheLabelAfterATenthOfASecond () {
    var label = Add<UILabel>();
    label.text = "Garage";
    var add = label.gameObject.AddComponent<AddString>();
    add.front = "My";
    add.end = "!";
    // 0.05 s is short of a tenth of a second; after 0.11 s in all, the text is front, text and end
    // joined by spaces.
    Engine.Frame(0.05f);
    Assert.Equal("Garage", label.text);
    Engine.Frame(0.06f);
    Assert.Equal("My Garage !", label.text);
  }

  [Fact]
  public void AnalogPivotTurnsInProportionWithinTheRange () {
    var pivot = Add<AnalogPivot>();
    pivot.minMax = new Vector2(0, 90);
    pivot.maxValue = 10;
    // 5 of 10 is half the 0 to 90 range, giving 45; 20 is past maxValue and stops at 90.
    pivot.SetValue(5);
    Assert.Equal(45, pivot.transform.localEulerAngles.z);
    pivot.SetValue(20);
    Assert.Equal(90, pivot.transform.localEulerAngles.z);
  }

  [Fact]
  public void BaseEventTriggerRunsEachCallAfterUnscaledDelay () {
    var trigger = Add<BaseEventTrigger>();
    trigger.delayTime = 0.5f;
    trigger.onCall.Add(new EventDelegate(helper, "WatchVideo"));
    // With timeScale 0, Time.time stays 0, so only unscaled waits can end: the first call is due
    // at 0.5 s and the second, made at 0.3 s, at 0.8 s, giving 0, 1000 and 2000 coins at 0.4, 0.6
    // and 0.9 s.
    Time.timeScale = 0;
    trigger.Call();
    Engine.Frame(0.3f);
    trigger.Call();
    Engine.Frame(0.1f);
    Assert.Equal(0, player.money);
    Engine.Frame(0.2f);
    Assert.Equal(1000, player.money);
    Engine.Frame(0.3f);
    Assert.Equal(2000, player.money);
  }

  [Fact]
  public void BuilderDataRoundTripsAndKeepsFieldsAnOldSaveLacks () {
    var serializer = new DataContractSerializer(typeof(BuilderData));
    var stream = new MemoryStream();
    serializer.WriteObject(stream, new BuilderData(new AssetCarSave { id = 3, lastWheel = 4, lastColor = 5 }));
    var xml = Encoding.UTF8.GetString(stream.ToArray());
    BuilderData Read (string text) => (BuilderData)serializer.ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(text)));
    var back = Read(xml);
    Assert.Equal((3, 4, 5), (back.car, back.wheel, back.color));
    // Renaming the color entries imitates a save that lacks them: color keeps its default 0 while
    // car and wheel still read 3 and 4.
    var old = Read(xml.Replace("color", "paint"));
    Assert.Equal((3, 4, 0), (old.car, old.wheel, old.color));
  }

  [Fact]
  public void CameraZoomEasesToMaxAlongZAndToMinSideways () {
    var zoom = Add<CameraZoom>();
    zoom.min = 2;
    zoom.max = 8;
    Engine.Frame(1);
    Assert.Equal(8, zoom.transform.position.z, 3);
    // At yaw 90, Transform.forward is (1, 0, 0), and z is expected to settle at min.
    zoom.transform.localEulerAngles = new Vector3(0, 90, 0);
    Engine.Frame(1);
    Assert.Equal(2, zoom.transform.position.z, 3);
  }

  [Fact]
  public void ColorButtonShowsThePriceTagOnlyForUnownedPaidPaints () {
    var car = Singleton<MnAssets>.ins.currentCarSave;
    car.paints = new[] { true, false };
    Add<MnGarageUI>();
    var button = Add<ColorButton>();
    button.sprite = Add<UISprite>();
    button.priceLabel = Add<UILabel>();
    button.priceObj = new GameObject("tag");
    bool TagFor (byte id) {
      button.SetButton(id, new Color(1, 0, 0));
      button.UpdateButton();
      return button.priceObj.activeSelf;
    }
    button.SetPrice(250);
    Assert.Equal(("$250", true), (button.priceLabel.text, button.priceObj.activeSelf));
    // TagFor runs for 0, 1 and 2 in order: paint 0 is owned, 1 is not, and 2 lies past the
    // two-entry array; the last call leaves id 2 for Select.
    Assert.Equal((false, true, true), (TagFor(0), TagFor(1), TagFor(2)));
    Assert.Equal(new Color(1, 0, 0), button.sprite.color);
    button.SetPrice(0);
    Assert.False(button.priceObj.activeSelf);
    button.Select();
    Assert.Equal(2, car.lastColor);
  }

  [Fact]
  public void DB0SelectsByIdIndexAndOrder () {
    var db = ScriptableObject.CreateInstance<DB0>();
    db.assets = new byte[] { 10, 20, 30 }.Select(id => new AssetMain { id = id }).ToArray();
    Assert.Same(db.assets[1], db.GetByID(20));
    Assert.Same(db.assets[0], db.GetByID(99));
    Assert.Contains(db.GetByID(255), db.assets);
    Assert.Contains(db.GetRandom(), db.assets);
    db.GetByIndex(2);
    // Steps start from GetByIndex(2): +1 wraps from 2 to 0, then -1 wraps from 0 back to 2.
    Assert.Same(db.assets[0], db.GetByOrder(1));
    Assert.Same(db.assets[2], db.GetByOrder(-1));
    db.assets[1] = null;
    Assert.Same(db.assets[0], db.GetByID(30));
  }

  [Fact]
  public void DefaultTransformOffsetsTheStartingPoseAndResets () {
    var t = new GameObject("car").transform;
    t.position = t.localScale = new Vector3(1, 2, 3);
    var pose = t.gameObject.AddComponent<DefaultTransform>();
    pose.Position(Vector3.one);
    pose.Rotation(Vector3.one);
    pose.Scale(new Vector3(2, 1, 1));
    // From position and scale (1, 2, 3), the offsets add to position and rotation but multiply
    // scale, giving (2, 3, 4), (1, 1, 1) and (2, 2, 3).
    Assert.Equal((new Vector3(2, 3, 4), Vector3.one, new Vector3(2, 2, 3)), (t.position, t.localEulerAngles, t.localScale));
    pose.ResetToDefault();
    Assert.Equal((new Vector3(1, 2, 3), Vector3.zero, new Vector3(1, 2, 3)), (t.position, t.localEulerAngles, t.localScale));
  }

  [Fact]
  public void DragRotateObjectTurnsTheTargetOnlyWhilePressed () {
    var drag = Add<DragRotateObject>();
    var target = drag.target = Add<RotateTarget>();
    target.Selected(true);
    Engine.Frame(0.1f);
    foreach (var pressed in new[] { false, true, false }) {
      drag.gameObject.SendMessage("OnPress", pressed);
      drag.gameObject.SendMessage("OnDrag", new Vector2(10, 5));
    }
    // Only the drag sent while pressed counts: (10, 5) turns -5 about x and 10 about y.
    Assert.Equal(new Vector3(-5, 10, 0), target.transform.localEulerAngles);
  }

  [Fact]
  public void FloatingLabelFollowsTheTargetOnTheUICamera () {
    var car = Singleton<FloatingWorld>.ins;
    Engine.Frame(0.1f);
    var label = car.floatingUI;
    string LabelAt (float x, float z) {
      car.transform.position = new Vector3(x, x / 2, z);
      Engine.Frame(0.1f);
      return Singleton<MnFloatingUI>.ins.floatingCam.WorldToViewportPoint(label.transform.position) + " " + label.transform.localScale.x.ToString("F2");
    }
    // With the UI camera at the origin, viewport x is 0.5 + d.x / (d.z × 2.05) for the label's
    // position d, and the third value is d.z; scale falls to 0.48 when the car is ten times
    // farther.
    Assert.Equal("(0.50, 0.50, 0.02) 0.95", LabelAt(0, 10));
    Assert.Equal("(0.50, 0.50, 0.20) 0.48", LabelAt(0, 100));
    Assert.Equal("(0.98, 0.96, 0.02) 0.95", LabelAt(1000, 10));
    Assert.Equal("(0.60, 0.00, -0.02) 0.95", LabelAt(2, -10));
    car.gameObject.SetActive(false);
    Assert.False(label.gameObject.activeSelf);
    car.gameObject.SetActive(true);
    Assert.True(label.gameObject.activeSelf);
    UnityEngine.Object.Destroy(car.gameObject);
    Assert.False(label);
  }

  [Fact]
  public void FpsTestTendsToTheFrameRate () {
    var fps = Add<FpsTest>();
    // 300 frames of 0.02 s run 6 s at a steady 50 frames per second.
    Engine.Frame(0.02f, 300);
    Assert.InRange(fps.curFPS, 49.5f, 50.5f);
  }

  [Fact]
  public void StoreTogglesAndSettingsClosesTheFreeMenu () {
    Press("FreesMenu");
    Press("Store");
    Assert.Equal((false, true), (ui.freesUI.activeSelf, ui.storeUI.activeSelf));
    Press("Store");
    Assert.False(ui.storeUI.activeSelf);
    Press("FreesMenu");
    Press("SettingsButton");
    Assert.Equal((false, true), (ui.freesUI.activeSelf, Singleton<MnSettings>.ins.settingsWindow.activeSelf));
  }

  [Fact]
  public void SceneButtonsLoadAndAgainNeedsAnOwnedCar () {
    var car = Singleton<MnAssets>.ins.currentCarSave;
    car.owned = false;
    Press("Again");
    Assert.Null(SceneManager.loadedScene);
    car.owned = true;
    player.levelSave.curLevel = 3;
    Press("Again");
    // LoadScene(int) records the build index as text, so "4" means index 4 was loaded.
    Assert.Equal((3, "4"), (PlayerPrefs.GetInt("nextLevel"), SceneManager.loadedScene));
    foreach (var (button, scene) in new[] { ("MapButton", "2_LevelSelect"), ("GarageButton", "3_Garage"), ("BackButton", "1_MainMenu") }) {
      Press(button);
      Assert.Equal(scene, SceneManager.loadedScene);
    }
  }

  [Fact]
  public void CoinButtonsAddTheirCoins () {
    Press("WatchVideo");
    Assert.Equal(1000, player.money);
    Press("FacebookLike");
    Assert.Equal((1, "fb://page/000000000000000", true), (PlayerPrefs.GetInt("facebookLike"), Application.openedURL, ui.freesUI.activeSelf));
    Engine.Frame(0.1f, 4);
    // 0.4 s after FacebookLike the coins are still 1000; the saved total changes within the next
    // 0.2 s.
    Assert.Equal(1000, player.money);
    Engine.Frame(0.1f, 2);
    Assert.Equal(100101100, PlayerPrefs.GetInt("money"));
    Press("TweetUs");
    Assert.Equal(("Race me in my painted car!", 1), (UM_ShareUtility.shared, PlayerPrefs.GetInt("tweetUs")));
    // Deactivating the helper clears its coroutines, and Engine.Frame steps only active objects,
    // so ten more frames change nothing.
    helper.gameObject.SetActive(false);
    Engine.Frame(0.1f, 10);
    Assert.Equal(100101100, player.money);
  }
}

// Stand-in for NGUI, the menus' UI package: what src/ calls, drawing nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public class UILabel : MonoBehaviour { public string text; }
public class UISprite : MonoBehaviour { public Color color; }
public class UI2DSprite : MonoBehaviour { }

public class EventDelegate (MonoBehaviour target, string methodName) {
  public void Execute () => Engine.Call(target, methodName);

  public static void Execute (List<EventDelegate> list) => list.ForEach(d => d.Execute());
}

// Localization.txt holds a key,value a line; a missing key gives the key back.
public static class Localization {
  public static string Get (string key) => File.ReadLines(Path.Combine(AppContext.BaseDirectory, "Localization.txt"))
      .Select(line => line.Split(',', 2)).FirstOrDefault(pair => pair[0] == key)?[1] ?? key;
}

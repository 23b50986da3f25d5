/*
 * Finds one object of type T lazily and caches it, searching again once it is destroyed or while
 * none exists.
 */
using UnityEngine;

public static class Singleton<T> where T : Object {
  static T instance;

  public static T ins {
    get {
      if (!instance)
        instance = Object.FindObjectOfType<T>();
      return instance;
    }
  }
}

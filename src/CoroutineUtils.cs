/*
 * Waits frame by frame on the unscaled clock, so a zero timeScale doesn't stall it.
 */
using System.Collections;
using UnityEngine;

public static class CoroutineUtils {
  public static IEnumerator WaitForUnscaledSeconds (float time) {
    float end = Time.unscaledTime + time;
    while (Time.unscaledTime < end)
      yield return null;
  }
}

/*
 * Runs the onCall delegate list after delayTime seconds of unscaled time, so a timeScale of zero
 * does not stall it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BaseEventTrigger : MonoBehaviour {
  public float delayTime;

  public List<EventDelegate> onCall = new List<EventDelegate>();

  public void Call() {
    // Each call starts its own coroutine, so repeated calls each fire once.
    StartCoroutine(DelayedCall());
  }

  IEnumerator DelayedCall() {
    yield return StartCoroutine(CoroutineUtils.WaitForUnscaledSeconds(delayTime));

    EventDelegate.Execute(onCall);


    yield return null;
  }
}

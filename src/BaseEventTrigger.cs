/// <summary>
/// Hiding: none.
/// </summary>
public class BaseEventTrigger : UnityEngine.MonoBehaviour {
  public float delayTime;

  public System.Collections.Generic.List<EventDelegate> onCall = new System.Collections.Generic.List<EventDelegate>
      ();

  /// <summary>
  /// Each call starts a separate coroutine, so overlapping calls each run onCall once.
  /// </summary>
  public void Call() {
    StartCoroutine(DelayedCall());
  }

  System.Collections.IEnumerator DelayedCall() {
    yield return StartCoroutine(CoroutineUtils.WaitForUnscaledSeconds(delayTime));

    EventDelegate.Execute(onCall);


    yield return null;
  }
}

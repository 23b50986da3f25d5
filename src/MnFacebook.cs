/*
 * Logs whether a sign-in attempt through SignIn.LogIn succeeded.
 */
using UnityEngine;

public class MnFacebook : MonoBehaviour {
  public void Login () {
    Debug.Log(SignIn.LogIn() ? "Facebook: signed in" : "Facebook: sign-in refused");
  }
}

// Stand-in for the Facebook sign-in service: it always refuses.
public static class SignIn {
  public static bool LogIn () => false;
}

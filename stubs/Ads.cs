// Stand-in for the rewarded-video ads service: always ready, and every view finishes.
public static class Ads {
  public static bool IsReady () => true;
  public static bool Show () => true;
}

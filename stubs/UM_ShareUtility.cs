// Stand-in for the share plug-in: it prints, and keeps, the text it would post.
using System;

public static class UM_ShareUtility {
  public static string shared;

  public static void TwitterShare (string text) => Console.WriteLine("Tweet: " + (shared = text));
}

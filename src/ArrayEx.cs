/*
 * Bounds-checked array reads that give default for a null array or an out-of-range index, plus a
 * FindIndex extension.
 */
using System;

public static class ArrayEx {
  public static T Get<T> (this T[] array, int index) {
    return array != null && index >= 0 && index < array.Length ? array[index] : default(T);
  }

  public static int FindIndex<T> (this T[] array, Predicate<T> match) {
    return Array.FindIndex(array, match);
  }
}

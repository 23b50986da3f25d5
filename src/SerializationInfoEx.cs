using System;
using System.Runtime.Serialization;

public static class SerializationInfoEx {
  // An older save that lacks the key leaves value as it was.
  public static void MyGetByte (this SerializationInfo info, ref byte value, string key) {
    foreach (SerializationEntry entry in info)
      if (entry.Name == key)
        value = Convert.ToByte(entry.Value);
  }
}

/*
 * Asset data holding an audio clip plus a pitch value that defaults to 1.
 */
using UnityEngine;

public class AssetAudio : AssetBaseM {
  public AudioClip clip;
  public float pitch = 1;
}

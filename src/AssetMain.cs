/*
 * Serializable record pairing a one-byte identifier with an asset name.
 */
using System;
[Serializable]
public class AssetMain
{
	/// <summary>
	/// Byte limits identifiers to 0 through 255.
	/// </summary>
	public Byte id;
	public String assetName;

}

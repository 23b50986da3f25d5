/*
 * Holds a car's chosen id, wheel and color as three bytes, filled from an AssetCarSave or written
 * and read through ISerializable under the keys "car", "wheel" and "color".
 */
using System;
using System.Runtime.Serialization;

[Serializable]
public class BuilderData : ISerializable
{
    #region Variables

    public byte car;
    public byte wheel;
    public byte color;

    #endregion
    #region Constructors

    public BuilderData()
    {
    }

    public BuilderData(AssetCarSave assetCarSave)
    {
        car = assetCarSave.id;
        wheel = assetCarSave.lastWheel;
        color = assetCarSave.lastColor;
    }

    #endregion
    #region ISerializable Methods

    /// <summary>
    /// Deserialization constructor; its key names must match the ones GetObjectData writes, or the
    /// fields keep their defaults.
    /// </summary>
    public BuilderData(SerializationInfo info, StreamingContext context)
    {
        info.MyGetByte(ref car, "car");
        info.MyGetByte(ref wheel, "wheel");
        info.MyGetByte(ref color, "color");
    }

    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        info.AddValue("car", car);
        info.AddValue("wheel", wheel);
        info.AddValue("color", color);
    }
    #endregion
}

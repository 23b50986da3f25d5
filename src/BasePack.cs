/// <summary>
/// Base packet with pack, sub and sender-order bytes, typed as Function unless overridden.
/// </summary>
public class BasePack {
  public byte packID;
  public byte subID;
  public byte senderOrder;

  public virtual TypeID typeID {
    get { return TypeID.Function; }
  }
}

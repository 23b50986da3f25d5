/// <summary>
/// Enumeration holding one value, Function, with no other members.
/// </summary>
public enum TypeID {
  Function
}

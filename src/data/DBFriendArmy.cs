namespace data
{
  /// <summary>
  /// Troops that allies keep in the player's city (CUserData).
  /// No member of it is read by the client, so it declares no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DBFriendArmy")]
  public partial class DBFriendArmy : global::ProtoBuf.IExtensible
  {
    public DBFriendArmy() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

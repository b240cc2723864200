namespace data
{
  /// <summary>
  /// One ally's troops (event and command messages).
  /// No member of it is read by the client, so it declares no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DBFriendArmyInfo")]
  public partial class DBFriendArmyInfo : global::ProtoBuf.IExtensible
  {
    public DBFriendArmyInfo() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

namespace data
{
  /// <summary>
  /// Resources carried by an army out of the city (DBArmyDesc.source_army).
  /// No member of it is read by the client, so it declares no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OutArmySourceInfo")]
  public partial class OutArmySourceInfo : global::ProtoBuf.IExtensible
  {
    public OutArmySourceInfo() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

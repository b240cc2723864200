namespace data
{
  /// <summary>
  /// The player's forge state (CUserData, CmdRspGetForgeInfo).
  /// No member of it is read by the client, so it declares no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ForgeInfo")]
  public partial class ForgeInfo : global::ProtoBuf.IExtensible
  {
    public ForgeInfo() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

namespace data
{
  /// <summary>
  /// The rename reply; it carries no fields the client reads.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspChangeCityName")]
  public partial class CmdRspChangeCityName : global::ProtoBuf.IExtensible
  {
    public CmdRspChangeCityName() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

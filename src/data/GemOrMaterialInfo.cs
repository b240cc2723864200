namespace data
{
  /// <summary>
  /// A gem or material taken out of an article (CmdRspRemovedGemInfo).
  /// No member of it is read by the client, so it declares no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GemOrMaterialInfo")]
  public partial class GemOrMaterialInfo : global::ProtoBuf.IExtensible
  {
    public GemOrMaterialInfo() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

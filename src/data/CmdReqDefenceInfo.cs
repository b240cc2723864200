/*
 * Asks for one stock kind per request through varint field 1. Since 0 is not written, a defence
 * request goes out as an empty message.
 */
namespace data
{
  /// <summary>
  /// Asks for the defence (0) or tactics (1) stock.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqDefenceInfo")]
  public partial class CmdReqDefenceInfo : global::ProtoBuf.IExtensible
  {
    public CmdReqDefenceInfo() {}

    /// <summary>
    /// Shares its 0/1 meaning with CmdReqDefenceBuild.type; getting both stocks takes two requests.
    /// </summary>
    private int _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

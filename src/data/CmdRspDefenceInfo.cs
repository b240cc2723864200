/*
 * Response body with a defence type id and the DBDefenceInfo record for it, under protobuf-net
 * numbers 1 and 2. The record type is the same one CmdRspDefenceBuild returns as its field 3.
 */
namespace data
{
  /// <summary>
  /// The stock of that type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspDefenceInfo")]
  public partial class CmdRspDefenceInfo : global::ProtoBuf.IExtensible
  {
    public CmdRspDefenceInfo() {}

    private int _type;
    /// <summary>
    /// Zero is the default and is omitted when written, so 0 and absent read back the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private DBDefenceInfo _defence_info = null;
    /// <summary>
    /// Null if the reply leaves field 2 out; check it before use.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"defence_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DBDefenceInfo defence_info
    {
      get { return _defence_info; }
      set { _defence_info = value; }
    }
    /// <summary>
    /// Preserves unknown fields across decode and re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

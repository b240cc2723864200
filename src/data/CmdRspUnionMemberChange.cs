/*
 * Pairs an int type code (field 1) with one DBUnionUser record (field 2) in a protobuf-net
 * message. Fields not named here are kept in the extension object.
 */
namespace data
{
  /// <summary>
  /// A member joined, changed or left (type 2 = removed).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspUnionMemberChange")]
  public partial class CmdRspUnionMemberChange : global::ProtoBuf.IExtensible
  {
    public CmdRspUnionMemberChange() {}

    /// <summary>
    /// 0 is the default and is not written, so a type of 0 and a missing field 1 decode alike.
    /// </summary>
    private int _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Null when field 2 is absent. Nothing in this class ties its presence to the type value.
    /// </summary>
    private DBUnionUser _union_user = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"union_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DBUnionUser union_user
    {
      get { return _union_user; }
      set { _union_user = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

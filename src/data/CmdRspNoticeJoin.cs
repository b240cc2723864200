/*
 * Holds two optional messages, tags 1 and 2, for protobuf-net. Both start null and either can be
 * missing, so a handler tests each one for null before applying it.
 */
namespace data
{
  /// <summary>
  /// Notice: the player's applications changed; with union_data the player is now a member.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspNoticeJoin")]
  public partial class CmdRspNoticeJoin : global::ProtoBuf.IExtensible
  {
    public CmdRspNoticeJoin() {}

    private DBUnionUserData _union_user_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"union_user_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DBUnionUserData union_user_info
    {
      get { return _union_user_info; }
      set { _union_user_info = value; }
    }
    /// <summary>
    /// Null matches the DefaultValue, so an unset union_data is not written and reads back as null.
    /// </summary>
    private DBUnionData _union_data = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"union_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DBUnionData union_data
    {
      get { return _union_data; }
      set { _union_data = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

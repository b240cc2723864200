/*
 * Wraps one DBUnionUserData under protobuf tag 1, the same type used by CmdRspNoticeInvite and
 * CmdRspNoticeJoin. union_user_info is null when the tag is absent, so it is checked before use.
 */
namespace data
{
  /// <summary>
  /// The player's alliance record after leaving.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspQuitUnion")]
  public partial class CmdRspQuitUnion : global::ProtoBuf.IExtensible
  {
    public CmdRspQuitUnion() {}

    private DBUnionUserData _union_user_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"union_user_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DBUnionUserData union_user_info
    {
      get { return _union_user_info; }
      set { _union_user_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

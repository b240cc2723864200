/*
 * Wraps one DBUnionData under protobuf tag 1, the same type that CmdRspLogin and CmdRspNoticeJoin
 * carry. union_data is null when the tag is absent, so it is checked before the stored alliance
 * state is replaced.
 */
namespace data
{
  /// <summary>
  /// Notice: the player's alliance data changed; union_data is the new state.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspNoticeUnionInfoChange")]
  public partial class CmdRspNoticeUnionInfoChange : global::ProtoBuf.IExtensible
  {
    public CmdRspNoticeUnionInfoChange() {}

    private DBUnionData _union_data = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"union_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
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

/*
 * Carries one DBUnionGift under protobuf tag 1 for protobuf-net. union_gift is null when the tag
 * is missing, so handlers check it before storing or showing it.
 */
namespace data
{
  /// <summary>
  /// Notice: a new alliance gift arrived.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspNoticeAddUnionGift")]
  public partial class CmdRspNoticeAddUnionGift : global::ProtoBuf.IExtensible
  {
    public CmdRspNoticeAddUnionGift() {}

    private DBUnionGift _union_gift = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"union_gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DBUnionGift union_gift
    {
      get { return _union_gift; }
      set { _union_gift = value; }
    }
    /// <summary>
    /// Created on demand to keep fields read under undeclared tags across a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

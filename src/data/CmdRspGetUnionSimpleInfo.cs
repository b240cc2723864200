/*
 * Response body with one repeated field of UnionSimpleInfo sub-messages under protobuf-net number
 * 1.
 */
namespace data
{
  /// <summary>
  /// The short views of the asked alliances.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspGetUnionSimpleInfo")]
  public partial class CmdRspGetUnionSimpleInfo : global::ProtoBuf.IExtensible
  {
    public CmdRspGetUnionSimpleInfo() {}

    /// <summary>
    /// Never null: decode appends entries in wire order, and the list is empty when none match.
    /// </summary>
    private readonly global::System.Collections.Generic.List<UnionSimpleInfo> _union_info_list = new global::System.Collections.Generic.List<UnionSimpleInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"union_info_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UnionSimpleInfo> union_info_list
    {
      get { return _union_info_list; }
    }
    /// <summary>
    /// Lazily created; it keeps unknown fields for re-encoding.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

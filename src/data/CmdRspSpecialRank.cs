/*
 * Describes one ranking as a protobuf-net contract: the int rank_id in field 1, then a repeated
 * list of UnionRankInfo entries in field 2. Fields the contract does not name are kept in the
 * extension object.
 */
namespace data
{
  /// <summary>
  /// One ranking list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspSpecialRank")]
  public partial class CmdRspSpecialRank : global::ProtoBuf.IExtensible
  {
    public CmdRspSpecialRank() {}

    private int _rank_id;
    /// <summary>
    /// TwosComplement is a plain varint, so a negative rank_id takes ten bytes. A value of 0 is the
    /// default and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank_id
    {
      get { return _rank_id; }
      set { _rank_id = value; }
    }
    /// <summary>
    /// Created with the object and read-only, so it is never null. Decoding appends each field-2
    /// entry in wire order, and an absent field leaves the list empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<UnionRankInfo> _rank_list = new global::System.Collections.Generic.List<UnionRankInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"rank_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UnionRankInfo> rank_list
    {
      get { return _rank_list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Requests one ranking by id, sent as varint field 1 of a protobuf-net message.
 */
namespace data
{
  /// <summary>
  /// Asks for one ranking list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqSpecialRank")]
  public partial class CmdReqSpecialRank : global::ProtoBuf.IExtensible
  {
    public CmdReqSpecialRank() {}

    /// <summary>
    /// A rank_id of 0 is skipped on write, so the message is empty and the receiver reads 0.
    /// </summary>
    private int _rank_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank_id
    {
      get { return _rank_id; }
      set { _rank_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

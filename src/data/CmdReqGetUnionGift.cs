/*
 * Sends one gift instance id as varint field 1, so each gift needs its own request; an id of 0 is
 * not written.
 */
namespace data
{
  /// <summary>
  /// Opens one alliance gift, by gift instance id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqGetUnionGift")]
  public partial class CmdReqGetUnionGift : global::ProtoBuf.IExtensible
  {
    public CmdReqGetUnionGift() {}

    /// <summary>
    /// The same kind of id as the entries of CmdReqClearUnionGiftHistory.inst_id_list, which names
    /// many gifts at once.
    /// </summary>
    private int _gift_inst_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gift_inst_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gift_inst_id
    {
      get { return _gift_inst_id; }
      set { _gift_inst_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Bundles three ints for a speed-up request: the timer's instance id, an item id and an item
 * count, as varint fields 1 to 3 of a protobuf-net message. Each is omitted while 0, and on read
 * an absent field stays 0.
 */
namespace data
{
  /// <summary>
  /// Speeds a timer up with item_num of item item_id, or with cash when item_id is 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqProgressSpeed")]
  public partial class CmdReqProgressSpeed : global::ProtoBuf.IExtensible
  {
    public CmdReqProgressSpeed() {}

    /// <summary>
    /// progress_inst_id 12 with item_id 0 and item_num 0 encodes as just 08 0C, because both zero
    /// fields are skipped.
    /// </summary>
    private int _progress_inst_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"progress_inst_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int progress_inst_id
    {
      get { return _progress_inst_id; }
      set { _progress_inst_id = value; }
    }
    /// <summary>
    /// Because 0 is never written, an item_id of 0 and a message with no item field look the same
    /// on the wire.
    /// </summary>
    private int _item_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int item_id
    {
      get { return _item_id; }
      set { _item_id = value; }
    }
    /// <summary>
    /// Carried unchecked. A count of 0 is dropped like any other default, and a negative count
    /// takes ten bytes.
    /// </summary>
    private int _item_num;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"item_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int item_num
    {
      get { return _item_num; }
      set { _item_num = value; }
    }
    /// <summary>
    /// Holds fields this type did not recognize while reading, so they survive a read and re-write.
    /// protobuf-net creates it only when it asks with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

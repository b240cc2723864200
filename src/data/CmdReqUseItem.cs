/*
 * Request body of three ints: which item, how many of it, and an optional target, written by
 * protobuf-net as varint fields 1 to 3. All three default to zero and a zero is omitted when
 * written, so a request with param 0 carries only fields 1 and 2.
 */
namespace data
{
  /// <summary>
  /// Uses item_num of an item; param is what it is used on (a progress instance, ...), 0 for none.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqUseItem")]
  public partial class CmdReqUseItem : global::ProtoBuf.IExtensible
  {
    public CmdReqUseItem() {}

    private int _item_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int item_id
    {
      get { return _item_id; }
      set { _item_id = value; }
    }
    private int _item_num;
    /// <summary>
    /// A count of 0 is not written and reads back as 0. This class does not keep the count
    /// positive.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int item_num
    {
      get { return _item_num; }
      set { _item_num = value; }
    }
    private int _param;
    /// <summary>
    /// Because 0 means no target and is also the omitted default, an absent field and an explicit 0
    /// decode the same way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int param
    {
      get { return _param; }
      set { _param = value; }
    }
    /// <summary>
    /// Keeps unknown wire fields so they survive a decode followed by a re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

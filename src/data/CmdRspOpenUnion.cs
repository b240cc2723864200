/*
 * Carries a single int under protobuf tag 1 as a varint. Because 0 equals its DefaultValue, an
 * open_flag of 0 is not written, and it reads back as 0 when the tag is missing.
 */
namespace data
{
  /// <summary>
  /// The alliance's open flag now.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspOpenUnion")]
  public partial class CmdRspOpenUnion : global::ProtoBuf.IExtensible
  {
    public CmdRspOpenUnion() {}

    private int _open_flag;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"open_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int open_flag
    {
      get { return _open_flag; }
      set { _open_flag = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Carries one int flag as varint field 1 of a protobuf-net message.
 */
namespace data
{
  /// <summary>
  /// Sets whether the alliance takes players without approval (1 = open).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqOpenUnion")]
  public partial class CmdReqOpenUnion : global::ProtoBuf.IExtensible
  {
    public CmdReqOpenUnion() {}

    /// <summary>
    /// Only the int is carried, and the class does not limit it to 0 or 1. A value of 0 is never
    /// written, so sending 0 produces an empty message that reads back as 0.
    /// </summary>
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

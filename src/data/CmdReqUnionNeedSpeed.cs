/*
 * Carries two ints, a help type and a parameter, as varint fields 1 and 2 of a protobuf-net
 * message.
 */
namespace data
{
  /// <summary>
  /// Asks the alliance to help with a timer: help type (as UnionHelpInfo.type) and the timer.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqUnionNeedSpeed")]
  public partial class CmdReqUnionNeedSpeed : global::ProtoBuf.IExtensible
  {
    public CmdReqUnionNeedSpeed() {}

    /// <summary>
    /// Dropped on write while 0, and restored as 0 when the field is absent.
    /// </summary>
    private int _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Stored unchecked. For example, type 1 with param 40 encodes as 08 01 10 28.
    /// </summary>
    private int _param;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int param
    {
      get { return _param; }
      set { _param = value; }
    }
    /// <summary>
    /// Holds fields the reader did not recognize, so they survive a read and re-write. It is
    /// created only when protobuf-net calls with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

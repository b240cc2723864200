/*
 * Sends the target alliance's id as the only field, int field 1, of a protobuf-net request.
 */
namespace data
{
  /// <summary>
  /// Applies to an alliance.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqJoinUnion")]
  public partial class CmdReqJoinUnion : global::ProtoBuf.IExtensible
  {
    public CmdReqJoinUnion() {}

    /// <summary>
    /// union_id 300 encodes as 08 AC 02, because varints carry seven bits per byte. At 0 the field
    /// is dropped and the receiver sees 0.
    /// </summary>
    private int _union_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"union_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int union_id
    {
      get { return _union_id; }
      set { _union_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

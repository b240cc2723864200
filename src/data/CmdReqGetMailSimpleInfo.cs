/*
 * Asks for a range of one mailbox, set by a type and two bounds in varint fields 1 to 3. The
 * bounds are 1-based, so the first mail in a box is at begin_index 1, not 0.
 */
namespace data
{
  /// <summary>
  /// Asks for mails begin_index..end_index (1-based) of a mailbox type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqGetMailSimpleInfo")]
  public partial class CmdReqGetMailSimpleInfo : global::ProtoBuf.IExtensible
  {
    public CmdReqGetMailSimpleInfo() {}

    private int _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Since 0 is not a valid 1-based position and a field holding 0 is not written, a bound left
    /// unset shows up to the reader as 0.
    /// </summary>
    private int _begin_index;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"begin_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int begin_index
    {
      get { return _begin_index; }
      set { _begin_index = value; }
    }
    /// <summary>
    /// Nothing here checks that end_index is at least begin_index.
    /// </summary>
    private int _end_index;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"end_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int end_index
    {
      get { return _end_index; }
      set { _end_index = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

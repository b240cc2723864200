/*
 * Pairs a member id with one of that member's help requests as two optional varint fields,
 * numbered 1 and 2. Either one left at 0 is not sent, so 0 can't be told apart from absent.
 */
namespace data
{
  /// <summary>
  /// One alliance help given: the member (uin) and that member's help request (help_inst).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSUnionSpeedInfo")]
  public partial class CSUnionSpeedInfo : global::ProtoBuf.IExtensible
  {
    public CSUnionSpeedInfo() {}

    private int _uin;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int uin
    {
      get { return _uin; }
      set { _uin = value; }
    }
    /// <summary>
    /// Stored as a plain int with no range check; a negative value would still encode, as a
    /// ten-byte varint.
    /// </summary>
    private int _help_inst;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"help_inst", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int help_inst
    {
      get { return _help_inst; }
      set { _help_inst = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

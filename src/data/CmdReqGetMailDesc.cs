/*
 * Names one mail by its mailbox type (field 1) and instance id (field 2), both varints; a zero in
 * either is omitted from the bytes.
 */
namespace data
{
  /// <summary>
  /// Asks for the body of a report mail.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqGetMailDesc")]
  public partial class CmdReqGetMailDesc : global::ProtoBuf.IExtensible
  {
    public CmdReqGetMailDesc() {}

    private int _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Finds the mail by instance id, the same kind of id CmdReqDelMail sends, and not by the
    /// 1-based position that CmdReqGetMailSimpleInfo uses.
    /// </summary>
    private int _inst_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"inst_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int inst_id
    {
      get { return _inst_id; }
      set { _inst_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

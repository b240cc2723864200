/*
 * Response body pairing a mail instance id with its MailDesc body, under protobuf-net numbers 1
 * and 2. The id lets the reader match the body to the mail it asked for.
 */
namespace data
{
  /// <summary>
  /// The body of a report mail.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspGetMailDesc")]
  public partial class CmdRspGetMailDesc : global::ProtoBuf.IExtensible
  {
    public CmdRspGetMailDesc() {}

    /// <summary>
    /// Id 0 is not written and reads back as 0 when absent.
    /// </summary>
    private int _inst_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"inst_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int inst_id
    {
      get { return _inst_id; }
      set { _inst_id = value; }
    }
    /// <summary>
    /// Null when field 2 is absent; check it before use.
    /// </summary>
    private MailDesc _mail_desc = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mail_desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MailDesc mail_desc
    {
      get { return _mail_desc; }
      set { _mail_desc = value; }
    }
    /// <summary>
    /// Holds unknown fields for round-tripping.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

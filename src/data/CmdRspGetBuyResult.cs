/*
 * Response body holding the pay record, two separate reward lists and two strings, under
 * protobuf-net numbers 1 to 5. The nested record defaults to null, the lists start empty and are
 * filled by appending, and the strings start empty rather than null. Null records, empty lists and
 * empty strings are all left off the wire. The two reward lists share the AwardInfo type but are
 * distinct fields, so a reader that wants every reward granted must read both.
 */
namespace data
{
  /// <summary>
  /// The result of a verified purchase: the new pay record, the rewards and the order serial.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspGetBuyResult")]
  public partial class CmdRspGetBuyResult : global::ProtoBuf.IExtensible
  {
    public CmdRspGetBuyResult() {}

    /// <summary>
    /// Null when field 1 is absent.
    /// </summary>
    private DBPay _pay = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pay", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DBPay pay
    {
      get { return _pay; }
      set { _pay = value; }
    }
    /// <summary>
    /// Field 2; never null, and empty when the reply lists no rewards here.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AwardInfo> _award_list = new global::System.Collections.Generic.List<AwardInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"award_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AwardInfo> award_list
    {
      get { return _award_list; }
    }
    /// <summary>
    /// Field 3, kept apart from award_list at field 2; decode does not merge entries between them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AwardInfo> _ext_award_list = new global::System.Collections.Generic.List<AwardInfo>();
    [global::ProtoBuf.ProtoMember(3, Name=@"ext_award_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AwardInfo> ext_award_list
    {
      get { return _ext_award_list; }
    }
    /// <summary>
    /// Starts as an empty string, so it reads back non-null unless a caller assigns null.
    /// </summary>
    private string _orderserial = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"orderserial", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string orderserial
    {
      get { return _orderserial; }
      set { _orderserial = value; }
    }
    /// <summary>
    /// Same default rule as orderserial: it stays empty unless the reply sets field 5.
    /// </summary>
    private string _guid = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"guid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string guid
    {
      get { return _guid; }
      set { _guid = value; }
    }
    /// <summary>
    /// Lazily created; it keeps unknown fields so they are written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

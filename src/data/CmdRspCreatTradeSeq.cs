/*
 * Response body wrapping a single PayInfo sub-message under protobuf-net field number 1.
 */
namespace data
{
  /// <summary>
  /// The opened purchase order.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspCreatTradeSeq")]
  public partial class CmdRspCreatTradeSeq : global::ProtoBuf.IExtensible
  {
    public CmdRspCreatTradeSeq() {}

    /// <summary>
    /// Stays null if the reply omits field 1, so test it for null before reading the order.
    /// </summary>
    private PayInfo _pay_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pay_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PayInfo pay_info
    {
      get { return _pay_info; }
      set { _pay_info = value; }
    }
    /// <summary>
    /// Lazily created store for unknown wire fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

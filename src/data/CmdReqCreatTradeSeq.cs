/*
 * Names a product and a pay platform in varint fields 1 and 2. Either one left at 0 is not
 * written, so a pay_type of 0 and an unset pay_type look the same to the reader.
 */
namespace data
{
  /// <summary>
  /// Asks the server to open a purchase order for a product on a pay platform.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqCreatTradeSeq")]
  public partial class CmdReqCreatTradeSeq : global::ProtoBuf.IExtensible
  {
    public CmdReqCreatTradeSeq() {}

    /// <summary>
    /// A plain int id; no check against any product list is made here.
    /// </summary>
    private int _product_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"product_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int product_id
    {
      get { return _product_id; }
      set { _product_id = value; }
    }
    /// <summary>
    /// Selects the pay platform by number; this class does not define which number stands for which
    /// platform.
    /// </summary>
    private int _pay_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pay_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pay_type
    {
      get { return _pay_type; }
      set { _pay_type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Response body pairing one nested ArmyInfo message with a repeated list of ArmyDesc entries.
 * protobuf-net encodes both as length-delimited sub-messages under numbers 1 and 2.
 */
namespace data
{
  /// <summary>
  /// The march that left, and the troops left at home.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspArmyAction")]
  public partial class CmdRspArmyAction : global::ProtoBuf.IExtensible
  {
    public CmdRspArmyAction() {}

    /// <summary>
    /// Null when the reply omits field 1, so readers must check it before use; a null value is not
    /// written.
    /// </summary>
    private ArmyInfo _army_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"army_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyInfo army_info
    {
      get { return _army_info; }
      set { _army_info = value; }
    }
    /// <summary>
    /// Never null: it is created with the object and filled by appending during decode. It is empty
    /// when the reply had no entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ArmyDesc> _army = new global::System.Collections.Generic.List<ArmyDesc>();
    [global::ProtoBuf.ProtoMember(2, Name=@"army", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ArmyDesc> army
    {
      get { return _army; }
    }
    /// <summary>
    /// Lazily created holder for fields with numbers this class does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * A repair request combining a mode number in field 1, a repeated list of ArmyDesc entries in
 * field 2 and an instant flag in field 3. The ints are varints that are dropped while 0, and the
 * list writes one length-prefixed entry per element, in order.
 */
namespace data
{
  /// <summary>
  /// Repairs wounded troops (type 0) or defences (type 1); instant 1 pays to finish at once.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqRepair")]
  public partial class CmdReqRepair : global::ProtoBuf.IExtensible
  {
    public CmdReqRepair() {}

    /// <summary>
    /// A mode of 0 is not written, so it cannot be distinguished from an unset field.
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
    /// Never null and never replaced. Callers add entries to this instance, and deserialization
    /// appends into it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ArmyDesc> _army = new global::System.Collections.Generic.List<ArmyDesc>();
    [global::ProtoBuf.ProtoMember(2, Name=@"army", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ArmyDesc> army
    {
      get { return _army; }
    }
    /// <summary>
    /// Any int is accepted and 0 is omitted. For example, instant 1 alone encodes as 18 01.
    /// </summary>
    private int _instant;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"instant", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int instant
    {
      get { return _instant; }
      set { _instant = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Pairs one nested ArmyDesc, sent as a length-prefixed submessage in field 1, with an int instant
 * flag in field 2.
 */
namespace data
{
  /// <summary>
  /// Trains soldiers; instant 1 pays to finish at once.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqTraining")]
  public partial class CmdReqTraining : global::ProtoBuf.IExtensible
  {
    public CmdReqTraining() {}

    /// <summary>
    /// Null by default. A null value is not written, and a message without field 1 reads back as
    /// null, so readers must check it before use.
    /// </summary>
    private ArmyDesc _army_desc = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"army_desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyDesc army_desc
    {
      get { return _army_desc; }
      set { _army_desc = value; }
    }
    /// <summary>
    /// Carried as a varint and omitted while 0. For example, instant 1 encodes as 10 01.
    /// </summary>
    private int _instant;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"instant", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

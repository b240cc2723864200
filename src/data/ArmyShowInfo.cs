/*
 * Carries a march's map display state as two optional varint fields. Either one left at 0 is not
 * written, so a status of 0 and a missing status read back the same.
 */
namespace data
{
  /// <summary>
  /// How a marching army shows on the map: its march type and status (1 = moving).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyShowInfo")]
  public partial class ArmyShowInfo : global::ProtoBuf.IExtensible
  {
    public ArmyShowInfo() {}

    private int _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Only the value 1 is given a meaning above; nothing here limits the field to a fixed set of
    /// values.
    /// </summary>
    private int _status;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * A protobuf-net message of two optional integers with tags 1 and 2. Its extension object keeps
 * any fields this class does not know.
 */
namespace data
{
  /// <summary>
  /// One troop entry: a soldier (or defence/missile) type id and how many of it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyDesc")]
  public partial class ArmyDesc : global::ProtoBuf.IExtensible
  {
    public ArmyDesc() {}

    private int _soldier_type;
    /// <summary>
    /// DefaultValue 0 lets the serializer leave a zero out of the message, and a missing field
    /// reads back as 0. TwosComplement writes the int as a plain varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"soldier_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int soldier_type
    {
      get { return _soldier_type; }
      set { _soldier_type = value; }
    }
    private int _soldier_num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"soldier_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int soldier_num
    {
      get { return _soldier_num; }
      set { _soldier_num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Holds the body of a report mail as a protobuf-net message: an int selector under tag 1 and three
 * optional nested fight payloads under tags 2 to 4, each kept in a plain backing field behind a
 * get/set property. The tags, not the order of the properties, fix the wire layout.
 */
namespace data
{
  /// <summary>
  /// The body of a report mail; type says which of the fight results is filled.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailDesc")]
  public partial class MailDesc : global::ProtoBuf.IExtensible
  {
    public MailDesc() {}

    private int _type;
    /// <summary>
    /// Zero is the declared default, so protobuf-net leaves a zero type off the wire, and a reader
    /// of a message without tag 1 sees 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// The three payloads start null and nothing in this class ties them to type or keeps more than
    /// one from being set, so a reader should null-check the one it uses.
    /// </summary>
    private FightData _fight_data = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fight_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FightData fight_data
    {
      get { return _fight_data; }
      set { _fight_data = value; }
    }
    private MissileFightData _missile_fight_result = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"missile_fight_result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MissileFightData missile_fight_result
    {
      get { return _missile_fight_result; }
      set { _missile_fight_result = value; }
    }
    private MonsteFightData _monste_fight_result = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"monste_fight_result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MonsteFightData monste_fight_result
    {
      get { return _monste_fight_result; }
      set { _monste_fight_result = value; }
    }
    /// <summary>
    /// Keeps any wire fields that this class has no member for, so that they survive a read
    /// followed by a write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Holds one march as a protobuf-net message with ten optional fields, numbered 1 to 10 under the
 * wire names given in each ProtoMember. The scalar fields are written as varints. Under
 * protobuf-net's default-value rule, a field that still holds 0 or null is left out of the output,
 * so a reader can't tell an unset field from a zero one. The army list and the two Position
 * members are nested messages. The extension object keeps fields this class does not declare, so
 * they survive a read and a re-write.
 */
namespace data
{
  /// <summary>
  /// A march: whose (uin), its action type (ArmyActionEnum), the troops, the hero and its troop,
  /// where from and to, the monster or user it targets, and when it arrives.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmyInfo")]
  public partial class ArmyInfo : global::ProtoBuf.IExtensible
  {
    public ArmyInfo() {}

    private int _uin;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int uin
    {
      get { return _uin; }
      set { _uin = value; }
    }
    private int _type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// The field is read-only, so the list instance is fixed: protobuf-net adds each decoded
    /// ArmyDesc entry to it, and callers fill it with Add rather than by assigning a new list.
    /// Without IsPacked, each entry is written as its own field-3 record.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ArmyDesc> _army = new global::System.Collections.Generic.List<ArmyDesc>();
    [global::ProtoBuf.ProtoMember(3, Name=@"army", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ArmyDesc> army
    {
      get { return _army; }
    }
    private int _hero_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hero_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hero_id
    {
      get { return _hero_id; }
      set { _hero_id = value; }
    }
    private int _hero_troop_dex;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hero_troop_dex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hero_troop_dex
    {
      get { return _hero_troop_dex; }
      set { _hero_troop_dex = value; }
    }
    /// <summary>
    /// Null by default, so a march built without a start point sends no field 6, and code that
    /// reads it must check for null first.
    /// </summary>
    private Position _from_position = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"from_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Position from_position
    {
      get { return _from_position; }
      set { _from_position = value; }
    }
    private Position _target_position = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"target_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Position target_position
    {
      get { return _target_position; }
      set { _target_position = value; }
    }
    private int _monster_id;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"monster_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int monster_id
    {
      get { return _monster_id; }
      set { _monster_id = value; }
    }
    private int _target_user;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"target_user", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int target_user
    {
      get { return _target_user; }
      set { _target_user = value; }
    }
    /// <summary>
    /// Unsigned, unlike the other scalars, so it can't hold a negative value; a value of 0 is
    /// omitted on the wire like the rest.
    /// </summary>
    private uint _end_time;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint end_time
    {
      get { return _end_time; }
      set { _end_time = value; }
    }
    /// <summary>
    /// Created lazily by GetExtensionObject when createIfMissing is true; it holds field numbers
    /// read from the stream that this class does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

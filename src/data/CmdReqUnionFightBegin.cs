/*
 * A rally start request that mixes three varint ints (target_id, type and time_dex in fields 1, 2
 * and 4) with two nested messages, an ArmyInfo in field 3 and a Position in field 5. Ints are
 * omitted while 0 and the nested members while null, so a fresh instance serializes to zero bytes.
 * On read, absent submessages stay null, so a consumer must check army_info and target_position
 * before using them.
 */
namespace data
{
  /// <summary>
  /// Starts a rally on a target: rally type, the leader's march, the rally time index and
  /// the target position.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqUnionFightBegin")]
  public partial class CmdReqUnionFightBegin : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net needs this parameterless constructor to build the message before filling its
    /// fields.
    /// </summary>
    public CmdReqUnionFightBegin() {}

    /// <summary>
    /// Written as varint field 1. A target_id of 0 is dropped and reads back as 0.
    /// </summary>
    private int _target_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"target_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int target_id
    {
      get { return _target_id; }
      set { _target_id = value; }
    }
    /// <summary>
    /// Stored unchecked. Type 0 is not sent, so it matches an absent field.
    /// </summary>
    private int _type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// When set, it is written as a length-prefixed submessage under tag 1A, that is field 3 with
    /// wire type 2.
    /// </summary>
    private ArmyInfo _army_info = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"army_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyInfo army_info
    {
      get { return _army_info; }
      set { _army_info = value; }
    }
    /// <summary>
    /// The class only carries the int. A value of 0 is omitted, so a zero index reads back the same
    /// as one never set.
    /// </summary>
    private int _time_dex;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"time_dex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time_dex
    {
      get { return _time_dex; }
      set { _time_dex = value; }
    }
    /// <summary>
    /// When non-null, it is written under tag 2A as a nested Position. When null, it is left out
    /// entirely.
    /// </summary>
    private Position _target_position = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"target_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Position target_position
    {
      get { return _target_position; }
      set { _target_position = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Names one quest by kind and instance id, as varint fields 1 and 2 of a protobuf-net message.
 */
namespace data
{
  /// <summary>
  /// Starts a quest of a kind (MissionKind) by instance.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqMissionBegin")]
  public partial class CmdReqMissionBegin : global::ProtoBuf.IExtensible
  {
    public CmdReqMissionBegin() {}

    /// <summary>
    /// The class stores any int here. Which values count as kinds is decided by whatever reads the
    /// message, not by this class.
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
    /// Paired with type to pick the instance. For example, type 1 with inst_id 3 encodes as 08 01
    /// 10 03, while both at 0 give an empty message.
    /// </summary>
    private int _inst_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"inst_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int inst_id
    {
      get { return _inst_id; }
      set { _inst_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Returns three protobuf fields: a repeated AwardInfo list under tag 1 and two optional messages
 * under tags 2 and 3. The list exists from construction and is filled by adding, so it is empty
 * rather than null when no awards were sent. source_change_info and mission_info stay null when
 * their tags are missing.
 */
namespace data
{
  /// <summary>
  /// The reward taken, the resources it changed and the quests now.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspMissionGift")]
  public partial class CmdRspMissionGift : global::ProtoBuf.IExtensible
  {
    public CmdRspMissionGift() {}

    /// <summary>
    /// With no setter, protobuf-net adds each decoded AwardInfo to this list in the order it
    /// appears on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AwardInfo> _award_list = new global::System.Collections.Generic.List<AwardInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"award_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AwardInfo> award_list
    {
      get { return _award_list; }
    }
    private SourceChangeInfo _source_change_info = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"source_change_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SourceChangeInfo source_change_info
    {
      get { return _source_change_info; }
      set { _source_change_info = value; }
    }
    /// <summary>
    /// Tag 3 here carries the same type as tag 1 of CmdRspMissionBegin, so a receiver can apply
    /// both in the same way.
    /// </summary>
    private DBMissionData _mission_info = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mission_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DBMissionData mission_info
    {
      get { return _mission_info; }
      set { _mission_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Pairs the optional DBMissionData (tag 1) with a repeated AwardInfo list (tag 2) in a
 * protobuf-net message. mission_info is null if tag 1 is absent, and vip_award_list is empty
 * rather than null when no awards came.
 */
namespace data
{
  /// <summary>
  /// Notice: quests finished; the quests now, and any VIP score awards.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspNoticeMissionComplete")]
  public partial class CmdRspNoticeMissionComplete : global::ProtoBuf.IExtensible
  {
    public CmdRspNoticeMissionComplete() {}

    private DBMissionData _mission_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mission_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DBMissionData mission_info
    {
      get { return _mission_info; }
      set { _mission_info = value; }
    }
    /// <summary>
    /// The property has only a getter, so protobuf-net adds decoded awards to the existing list.
    /// Decoding twice into one instance doubles its items.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AwardInfo> _vip_award_list = new global::System.Collections.Generic.List<AwardInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"vip_award_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AwardInfo> vip_award_list
    {
      get { return _vip_award_list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

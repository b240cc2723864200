/*
 * Wraps one DBMissionData under protobuf tag 1, the same layout that CmdRspMissionRefresh uses.
 * mission_info is null when tag 1 was absent from the input.
 */
namespace data
{
  /// <summary>
  /// The quests now.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspMissionBegin")]
  public partial class CmdRspMissionBegin : global::ProtoBuf.IExtensible
  {
    public CmdRspMissionBegin() {}

    private DBMissionData _mission_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mission_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DBMissionData mission_info
    {
      get { return _mission_info; }
      set { _mission_info = value; }
    }
    /// <summary>
    /// Holds unknown-tag fields for round trips and is created only on demand.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

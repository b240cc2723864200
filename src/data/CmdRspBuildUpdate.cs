/*
 * Response body for an upgrade, with the same three nested messages and field numbers as
 * CmdRspBuild: building record, progress timer and resource change. Each is a protobuf-net
 * sub-message that defaults to null and is written only when set, so a reader must check each one
 * before use.
 */
namespace data
{
  /// <summary>
  /// The upgraded building, its timer and the resources it cost.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspBuildUpdate")]
  public partial class CmdRspBuildUpdate : global::ProtoBuf.IExtensible
  {
    public CmdRspBuildUpdate() {}

    /// <summary>
    /// Holds the building record; null when field 1 is absent from the reply.
    /// </summary>
    private BuildingBaseInfo _building = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"building", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BuildingBaseInfo building
    {
      get { return _building; }
      set { _building = value; }
    }
    /// <summary>
    /// Null when field 2 is absent; it is decoded as one ProgressInfo sub-message when present.
    /// </summary>
    private ProgressInfo _progress_info = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"progress_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProgressInfo progress_info
    {
      get { return _progress_info; }
      set { _progress_info = value; }
    }
    /// <summary>
    /// May be null after decode; when set, it carries the resource change under field 3.
    /// </summary>
    private SourceChangeInfo _source_change_info = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"source_change_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SourceChangeInfo source_change_info
    {
      get { return _source_change_info; }
      set { _source_change_info = value; }
    }
    /// <summary>
    /// Stores fields with unrecognized numbers so they round-trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Request body with a single repeated field, one CSUnionSpeedInfo sub-message for each alliance
 * request to help.
 */
namespace data
{
  /// <summary>
  /// Helps the listed alliance requests once each.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqUnionSpeed")]
  public partial class CmdReqUnionSpeed : global::ProtoBuf.IExtensible
  {
    public CmdReqUnionSpeed() {}

    /// <summary>
    /// Created with the object and with no setter, so it is never null. protobuf-net appends
    /// decoded entries to it, and an empty list writes nothing for field 1.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CSUnionSpeedInfo> _speed_info = new global::System.Collections.Generic.List<CSUnionSpeedInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"speed_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CSUnionSpeedInfo> speed_info
    {
      get { return _speed_info; }
    }
    /// <summary>
    /// Backing store for unknown fields, created only when protobuf-net asks with createIfMissing
    /// set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

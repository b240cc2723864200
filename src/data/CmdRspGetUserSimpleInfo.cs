/*
 * Response body with one repeated field of UserSimpleInfo sub-messages under protobuf-net number
 * 1.
 */
namespace data
{
  /// <summary>
  /// The short views of the asked players.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspGetUserSimpleInfo")]
  public partial class CmdRspGetUserSimpleInfo : global::ProtoBuf.IExtensible
  {
    public CmdRspGetUserSimpleInfo() {}

    /// <summary>
    /// Created with the object and filled by appending during decode; it is empty rather than null
    /// when no players come back.
    /// </summary>
    private readonly global::System.Collections.Generic.List<UserSimpleInfo> _user_info_list = new global::System.Collections.Generic.List<UserSimpleInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"user_info_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UserSimpleInfo> user_info_list
    {
      get { return _user_info_list; }
    }
    /// <summary>
    /// Holds unknown fields across a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

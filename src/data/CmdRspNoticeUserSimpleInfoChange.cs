/*
 * Wraps one UserSimpleInfo under protobuf tag 1 for protobuf-net. The field starts null and
 * remains null when tag 1 is absent, so it must be checked before its contents are read.
 */
namespace data
{
  /// <summary>
  /// Notice: a player's short view changed.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspNoticeUserSimpleInfoChange")]
  public partial class CmdRspNoticeUserSimpleInfoChange : global::ProtoBuf.IExtensible
  {
    public CmdRspNoticeUserSimpleInfoChange() {}

    private UserSimpleInfo _user_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public UserSimpleInfo user_info
    {
      get { return _user_info; }
      set { _user_info = value; }
    }
    /// <summary>
    /// Created on demand to carry fields with undeclared tags through a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Carries one int under protobuf tag 1, written as a varint. Since its DefaultValue is 0, a user
 * of 0 is not written and reads back the same as a missing field.
 */
namespace data
{
  /// <summary>
  /// Notice: the hero of player user was released.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspNoticeHeroRealease")]
  public partial class CmdRspNoticeHeroRealease : global::ProtoBuf.IExtensible
  {
    public CmdRspNoticeHeroRealease() {}

    private int _user;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int user
    {
      get { return _user; }
      set { _user = value; }
    }
    /// <summary>
    /// Keeps unknown-tag fields so they are written back.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

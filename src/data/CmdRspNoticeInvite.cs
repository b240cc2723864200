/*
 * Combines one optional DBUnionUserData (tag 1), an int union_id (tag 2) and a repeated int list
 * (tag 3) in one protobuf-net message. union_user_info may be null and union_id may be 0 when
 * their tags are absent, so a handler checks which part was filled before acting on it.
 */
namespace data
{
  /// <summary>
  /// Notice: invitations to the player (union_user_info) or from the player's alliance
  /// (union_id and its invite_id_list) changed.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspNoticeInvite")]
  public partial class CmdRspNoticeInvite : global::ProtoBuf.IExtensible
  {
    public CmdRspNoticeInvite() {}

    private DBUnionUserData _union_user_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"union_user_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DBUnionUserData union_user_info
    {
      get { return _union_user_info; }
      set { _union_user_info = value; }
    }
    private int _union_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"union_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int union_id
    {
      get { return _union_id; }
      set { _union_id = value; }
    }
    /// <summary>
    /// Each id is written as its own varint under tag 3, since IsPacked is not set. The list is
    /// readonly and filled by adding, so it is empty, not null, when no ids came.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _invite_id_list = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"invite_id_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> invite_id_list
    {
      get { return _invite_id_list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Sends the new leader's user id as varint field 1; an id of 0 is left out of the encoded bytes.
 */
namespace data
{
  /// <summary>
  /// Hands the alliance leadership to a member.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqChangeLeader")]
  public partial class CmdReqChangeLeader : global::ProtoBuf.IExtensible
  {
    public CmdReqChangeLeader() {}

    /// <summary>
    /// Names the member who receives leadership; nothing here checks that this user belongs to the
    /// alliance.
    /// </summary>
    private int _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Sends one member's user id as varint field 1 and nothing else; an id of 0 is omitted, leaving an
 * empty message.
 */
namespace data
{
  /// <summary>
  /// Asks where an alliance member's city is.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqGetUnionPos")]
  public partial class CmdReqGetUnionPos : global::ProtoBuf.IExtensible
  {
    public CmdReqGetUnionPos() {}

    /// <summary>
    /// One member per request; since no list field is declared, looking up several cities takes
    /// several messages.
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

/*
 * Carries a list of player ids in a protobuf-net request. The ids are written as repeated varint
 * field 1, one tag per id in list order, and the message holds nothing else beyond unrecognized
 * fields.
 */
namespace data
{
  /// <summary>
  /// Asks for the short views of players.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqGetUserSimpleInfo")]
  public partial class CmdReqGetUserSimpleInfo : global::ProtoBuf.IExtensible
  {
    public CmdReqGetUserSimpleInfo() {}

    /// <summary>
    /// The list is created once and never replaced, so it is never null, and deserialization fills
    /// this same instance in place.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _uin_list = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"uin_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> uin_list
    {
      get { return _uin_list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

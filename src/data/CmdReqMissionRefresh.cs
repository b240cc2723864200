/*
 * A refresh request that carries only a kind number, varint field 1, and no instance id, unlike
 * the begin and reward requests.
 */
namespace data
{
  /// <summary>
  /// Refreshes the quests of a kind (MissionKind).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqMissionRefresh")]
  public partial class CmdReqMissionRefresh : global::ProtoBuf.IExtensible
  {
    public CmdReqMissionRefresh() {}

    /// <summary>
    /// Kind 0 is omitted, so such a request serializes to zero bytes.
    /// </summary>
    private int _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

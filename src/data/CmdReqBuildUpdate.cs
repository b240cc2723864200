/*
 * Names only the city place, in varint field 1. No building id or target level is sent, and a
 * place of 0 is left off the wire.
 */
namespace data
{
  /// <summary>
  /// Upgrades the building on city place pos.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqBuildUpdate")]
  public partial class CmdReqBuildUpdate : global::ProtoBuf.IExtensible
  {
    public CmdReqBuildUpdate() {}

    /// <summary>
    /// Uses the same field name as CmdReqBuild.pos, and the summaries of both messages describe it
    /// as a city place.
    /// </summary>
    private int _pos;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Carries two varint fields: field 1 picks the config row and field 2 the city place. Either one
 * left at 0 is omitted, so place 0 and a missing place look alike to the reader.
 */
namespace data
{
  /// <summary>
  /// Builds config row id (a level-1 row) on city place pos.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqBuild")]
  public partial class CmdReqBuild : global::ProtoBuf.IExtensible
  {
    public CmdReqBuild() {}

    /// <summary>
    /// The summary requires a level-1 row here; nothing in this class checks that.
    /// </summary>
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private int _pos;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

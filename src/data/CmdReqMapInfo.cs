/*
 * Lists the zones to fetch as repeated Position messages in field 1. Each zone is written as its
 * own length-prefixed entry, in list order.
 */
namespace data
{
  /// <summary>
  /// Asks for the map objects of the given zones (k, zone x, zone y).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqMapInfo")]
  public partial class CmdReqMapInfo : global::ProtoBuf.IExtensible
  {
    public CmdReqMapInfo() {}

    /// <summary>
    /// The list is created once and has no setter, so callers add zones to this instance and
    /// deserialization fills it in place. An empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Position> _zone_list = new global::System.Collections.Generic.List<Position>();
    [global::ProtoBuf.ProtoMember(1, Name=@"zone_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Position> zone_list
    {
      get { return _zone_list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

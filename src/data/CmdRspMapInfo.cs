/*
 * Groups six repeated protobuf fields, tags 1 to 6, each a list of one kind of map object, for
 * protobuf-net. The lists are created with the object and have no setters, so protobuf-net fills
 * them by adding items and callers change them in place. An empty list writes nothing and reads
 * back empty rather than null. Each list is read on its own, so any of them can be empty while the
 * others hold items.
 */
namespace data
{
  /// <summary>
  /// The map objects of the answered zones.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspMapInfo")]
  public partial class CmdRspMapInfo : global::ProtoBuf.IExtensible
  {
    public CmdRspMapInfo() {}

    /// <summary>
    /// The list is readonly, so reading more input into an existing instance appends to it instead
    /// of replacing it. To reuse an instance, clear the lists first.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Position> _zone_list = new global::System.Collections.Generic.List<Position>();
    [global::ProtoBuf.ProtoMember(1, Name=@"zone_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Position> zone_list
    {
      get { return _zone_list; }
    }
    private readonly global::System.Collections.Generic.List<MapCityNode> _city_list = new global::System.Collections.Generic.List<MapCityNode>();
    [global::ProtoBuf.ProtoMember(2, Name=@"city_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MapCityNode> city_list
    {
      get { return _city_list; }
    }
    private readonly global::System.Collections.Generic.List<MapMonsterNode> _monster_list = new global::System.Collections.Generic.List<MapMonsterNode>();
    [global::ProtoBuf.ProtoMember(3, Name=@"monster_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MapMonsterNode> monster_list
    {
      get { return _monster_list; }
    }
    private readonly global::System.Collections.Generic.List<MapCenterNode> _center_list = new global::System.Collections.Generic.List<MapCenterNode>();
    [global::ProtoBuf.ProtoMember(4, Name=@"center_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MapCenterNode> center_list
    {
      get { return _center_list; }
    }
    /// <summary>
    /// MapSouceNode items go out under tag 5 with the wire name source_list, which is set
    /// explicitly by Name and not taken from the type.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MapSouceNode> _source_list = new global::System.Collections.Generic.List<MapSouceNode>();
    [global::ProtoBuf.ProtoMember(5, Name=@"source_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MapSouceNode> source_list
    {
      get { return _source_list; }
    }
    private readonly global::System.Collections.Generic.List<MapCampNode> _camp_list = new global::System.Collections.Generic.List<MapCampNode>();
    [global::ProtoBuf.ProtoMember(6, Name=@"camp_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MapCampNode> camp_list
    {
      get { return _camp_list; }
    }
    /// <summary>
    /// Keeps fields with undeclared tags so that a read followed by a write keeps them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Response body wrapping one MapCityNode sub-message under protobuf-net field number 1.
 */
namespace data
{
  /// <summary>
  /// The member's city.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspGetUnionPos")]
  public partial class CmdRspGetUnionPos : global::ProtoBuf.IExtensible
  {
    public CmdRspGetUnionPos() {}

    /// <summary>
    /// Null when field 1 is absent, so callers test it before reading the city.
    /// </summary>
    private MapCityNode _city_node = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"city_node", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MapCityNode city_node
    {
      get { return _city_node; }
      set { _city_node = value; }
    }
    /// <summary>
    /// Store for fields with unknown numbers.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

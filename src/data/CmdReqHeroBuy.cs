/*
 * Holds a hero purchase request as a protobuf-net message, with an int id in field 1 and a name in
 * field 2. Each field is left out of the output while it equals its default (0 or an empty
 * string), so a reader sees an unset field as that default.
 */
namespace data
{
  /// <summary>
  /// Buys the starting hero (hero_id 1..3) under a name.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqHeroBuy")]
  public partial class CmdReqHeroBuy : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net uses this parameterless constructor to create instances while reading.
    /// </summary>
    public CmdReqHeroBuy() {}

    /// <summary>
    /// Written as a varint, so hero_id 2 becomes bytes 08 02. The class itself does not restrict
    /// the range.
    /// </summary>
    private int _hero_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hero_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hero_id
    {
      get { return _hero_id; }
      set { _hero_id = value; }
    }
    private string _hero_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hero_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string hero_name
    {
      get { return _hero_name; }
      set { _hero_name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Wraps one DBHeroInfo as protobuf field 1 so protobuf-net can send it as its own message. The
 * reference starts null and stays null when tag 1 is absent, so callers check it before reading
 * it.
 */
namespace data
{
  /// <summary>
  /// One player's hero.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspHeroInfo")]
  public partial class CmdRspHeroInfo : global::ProtoBuf.IExtensible
  {
    public CmdRspHeroInfo() {}

    private DBHeroInfo _hero_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hero_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DBHeroInfo hero_info
    {
      get { return _hero_info; }
      set { _hero_info = value; }
    }
    /// <summary>
    /// Created only when first asked for; it keeps fields read under tags not declared here, so
    /// writing the object again puts them back.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Response body with the bought hero's DBHeroInfo record and a HeroChangeInfo message.
 * protobuf-net writes both as sub-messages under numbers 1 and 2. Both default to null and are
 * written only when set.
 */
namespace data
{
  /// <summary>
  /// The bought hero and the hero change state.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspHeroBuy")]
  public partial class CmdRspHeroBuy : global::ProtoBuf.IExtensible
  {
    public CmdRspHeroBuy() {}

    /// <summary>
    /// Null when field 1 is absent; check it before use.
    /// </summary>
    private DBHeroInfo _hero_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hero_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DBHeroInfo hero_info
    {
      get { return _hero_info; }
      set { _hero_info = value; }
    }
    /// <summary>
    /// Independent of hero_info: it may be null even when a hero record is present.
    /// </summary>
    private HeroChangeInfo _hero_change_info = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hero_change_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HeroChangeInfo hero_change_info
    {
      get { return _hero_change_info; }
      set { _hero_change_info = value; }
    }
    /// <summary>
    /// Lazily created store that keeps unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

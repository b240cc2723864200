/*
 * Returns three things after an item is used: the item record (DBItemInfo, field 1), the resource
 * change (SourceChangeInfo, field 2) and an int cash (field 3). Fields not named here are held in
 * the extension object.
 */
namespace data
{
  /// <summary>
  /// The item after use, the resources it changed and the new cash (0 = unchanged).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspUseItem")]
  public partial class CmdRspUseItem : global::ProtoBuf.IExtensible
  {
    public CmdRspUseItem() {}

    /// <summary>
    /// Null when field 1 is absent, so check it before reading the item.
    /// </summary>
    private DBItemInfo _item_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DBItemInfo item_info
    {
      get { return _item_info; }
      set { _item_info = value; }
    }
    private SourceChangeInfo _source_change_info = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"source_change_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SourceChangeInfo source_change_info
    {
      get { return _source_change_info; }
      set { _source_change_info = value; }
    }
    /// <summary>
    /// Written only when nonzero. An absent field 3 decodes to 0, the value the summary reads as
    /// unchanged.
    /// </summary>
    private int _cash;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cash
    {
      get { return _cash; }
      set { _cash = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

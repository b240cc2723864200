/*
 * Response body with the opened gift as a DBUnionUserGift and the SourceChangeInfo it produced.
 * Both are protobuf-net sub-messages under numbers 1 and 2 that stay null until set. Either may be
 * absent on the wire, so a reader checks each one before applying it.
 */
namespace data
{
  /// <summary>
  /// The opened alliance gift and the resources it changed.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspGetUnionGift")]
  public partial class CmdRspGetUnionGift : global::ProtoBuf.IExtensible
  {
    public CmdRspGetUnionGift() {}

    /// <summary>
    /// Null when field 1 is absent; it is written only when set.
    /// </summary>
    private DBUnionUserGift _gift_award = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gift_award", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DBUnionUserGift gift_award
    {
      get { return _gift_award; }
      set { _gift_award = value; }
    }
    /// <summary>
    /// Null unless field 2 is sent, independent of gift_award.
    /// </summary>
    private SourceChangeInfo _source_change_info = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"source_change_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SourceChangeInfo source_change_info
    {
      get { return _source_change_info; }
      set { _source_change_info = value; }
    }
    /// <summary>
    /// Lazily created holder for unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

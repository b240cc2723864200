/*
 * Carries a repeated UnionHelpInfo list (field 1) and two ints, help_score (field 2) and helper
 * (field 3), as a protobuf-net message. Fields it does not name go to the extension object.
 */
namespace data
{
  /// <summary>
  /// The alliance's help requests now; helper is who just helped, help_score the
  /// player's new help score (0 = unchanged).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspUnionSpeedListChange")]
  public partial class CmdRspUnionSpeedListChange : global::ProtoBuf.IExtensible
  {
    public CmdRspUnionSpeedListChange() {}

    /// <summary>
    /// Never null. An empty list writes nothing, so a list emptied on the sender's side and an
    /// absent field 1 decode the same way.
    /// </summary>
    private readonly global::System.Collections.Generic.List<UnionHelpInfo> _help_list = new global::System.Collections.Generic.List<UnionHelpInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"help_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UnionHelpInfo> help_list
    {
      get { return _help_list; }
    }
    /// <summary>
    /// 0 is the default and is never written, so a missing field 2 also reads as the 0 that the
    /// summary treats as unchanged.
    /// </summary>
    private int _help_score;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"help_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int help_score
    {
      get { return _help_score; }
      set { _help_score = value; }
    }
    /// <summary>
    /// Plain varint int. A value of 0 is not written and is what an absent field 3 decodes to.
    /// </summary>
    private int _helper;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"helper", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int helper
    {
      get { return _helper; }
      set { _helper = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Carries the id of the player whose captive hero is targeted. It uses the same single-field
 * layout as the kill request, so the two differ only by message type.
 */
namespace data
{
  /// <summary>
  /// Releases the captive hero of player user.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqHeroRealease")]
  public partial class CmdReqHeroRealease : global::ProtoBuf.IExtensible
  {
    public CmdReqHeroRealease() {}

    /// <summary>
    /// A default of 0 is omitted on write and restored as 0 on read, so an explicit zero cannot be
    /// told apart from an unset id.
    /// </summary>
    private int _user;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int user
    {
      get { return _user; }
      set { _user = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

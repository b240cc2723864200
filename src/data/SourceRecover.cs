/*
 * Holds four int fields, vip_recover, hero_recover, item_recover and research_recover, as a
 * protobuf-net message. Each is an unchecked get/set pair numbered 1 to 4, so values are stored
 * exactly as set.
 */
namespace data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SourceRecover")]
  public class SourceRecover : global::ProtoBuf.IExtensible
  {
    public SourceRecover()
    {
    }

    /// <summary>
    /// Zero matches the DefaultValue and is left out when writing. If all four values are zero, the
    /// object serializes to an empty message apart from any extension fields.
    /// </summary>
    private int _vip_recover;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"vip_recover", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vip_recover
    {
      get
      {
        return this._vip_recover;
      }
      set
      {
        this._vip_recover = value;
      }
    }

    private int _hero_recover;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"hero_recover", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hero_recover
    {
      get
      {
        return this._hero_recover;
      }
      set
      {
        this._hero_recover = value;
      }
    }

    private int _item_recover;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"item_recover", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int item_recover
    {
      get
      {
        return this._item_recover;
      }
      set
      {
        this._item_recover = value;
      }
    }

    private int _research_recover;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"research_recover", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int research_recover
    {
      get
      {
        return this._research_recover;
      }
      set
      {
        this._research_recover = value;
      }
    }

    /// <summary>
    /// Backing slot for unknown fields. Because IExtensible is implemented explicitly, it is
    /// reachable only through that interface, not as a public member.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

}

/*
 * Holds layer as an int and two ulong amounts, hp and left_hp, as a protobuf-net message. The
 * class does not tie left_hp to hp, so a left_hp greater than hp is stored as is.
 */
namespace data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MonsterBossInfo")]
  public class MonsterBossInfo : global::ProtoBuf.IExtensible
  {
    public MonsterBossInfo()
    {
    }

    private int _layer;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"layer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int layer
    {
      get
      {
        return this._layer;
      }
      set
      {
        this._layer = value;
      }
    }

    private ulong _hp;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong hp
    {
      get
      {
        return this._hp;
      }
      set
      {
        this._hp = value;
      }
    }

    /// <summary>
    /// Field 3. With TwosComplement on a ulong this is a plain unsigned varint, and 0 is omitted on
    /// write, so an absent field and a zero read back the same.
    /// </summary>
    private ulong _left_hp;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"left_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong left_hp
    {
      get
      {
        return this._left_hp;
      }
      set
      {
        this._left_hp = value;
      }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

}

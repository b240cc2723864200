/*
 * Describes one entry of InsideMosterData.inside_monster_list as a protobuf-net message of eight
 * scalar fields: six ints and two ulongs. The two hp amounts appear twice, as int in fields 5 and
 * 6 (left_hp, loss_hp) and as ulong in fields 7 and 8 (nleft_hp, nloss_hp). Nothing in this class
 * keeps the pairs in step, so code that sets one must also set the other if both are to agree.
 */
namespace data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"InsideMonster")]
  public class InsideMonster : global::ProtoBuf.IExtensible
  {
    public InsideMonster()
    {
    }

    private int _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get
      {
        return this._type;
      }
      set
      {
        this._type = value;
      }
    }

    private int _pos;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos
    {
      get
      {
        return this._pos;
      }
      set
      {
        this._pos = value;
      }
    }

    /// <summary>
    /// Stored as given with no range check. 0 is the default and is not written.
    /// </summary>
    private int _param;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int param
    {
      get
      {
        return this._param;
      }
      set
      {
        this._param = value;
      }
    }

    private int _monster_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"monster_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int monster_id
    {
      get
      {
        return this._monster_id;
      }
      set
      {
        this._monster_id = value;
      }
    }

    /// <summary>
    /// An int caps at 2,147,483,647, while the ulong nleft_hp at number 7 can hold larger amounts:
    /// 3,000,000,000 fits there but not here.
    /// </summary>
    private int _left_hp;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"left_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int left_hp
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

    /// <summary>
    /// Set independently of left_hp; the class computes neither value from the other.
    /// </summary>
    private int _loss_hp;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"loss_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int loss_hp
    {
      get
      {
        return this._loss_hp;
      }
      set
      {
        this._loss_hp = value;
      }
    }

    /// <summary>
    /// Unsigned, so it cannot go below 0. Subtracting past zero in unchecked code wraps to a huge
    /// value rather than giving a negative one.
    /// </summary>
    private ulong _nleft_hp;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"nleft_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong nleft_hp
    {
      get
      {
        return this._nleft_hp;
      }
      set
      {
        this._nleft_hp = value;
      }
    }

    private ulong _nloss_hp;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"nloss_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong nloss_hp
    {
      get
      {
        return this._nloss_hp;
      }
      set
      {
        this._nloss_hp = value;
      }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

}

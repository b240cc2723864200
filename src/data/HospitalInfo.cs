/*
 * Holds two lists of ArmyDesc, hurt_army and repear_army, and five int values, source1 to source5,
 * as a protobuf-net message reached from DBBuilding.hospital_info. The lists are created with the
 * object and never replaced. The ints are unchecked get/set pairs, so any int, including a
 * negative one, is stored as given.
 */
namespace data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HospitalInfo")]
  public class HospitalInfo : global::ProtoBuf.IExtensible
  {
    public HospitalInfo()
    {
    }

    /// <summary>
    /// Not packed and not checked: each ArmyDesc is written as its own length-prefixed entry under
    /// number 1, and duplicate items are kept as separate entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ArmyDesc> _hurt_army = new global::System.Collections.Generic.List<ArmyDesc>();
    [global::ProtoBuf.ProtoMember(1, Name = @"hurt_army", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ArmyDesc> hurt_army
    {
      get
      {
        return this._hurt_army;
      }
    }

    private readonly global::System.Collections.Generic.List<ArmyDesc> _repear_army = new global::System.Collections.Generic.List<ArmyDesc>();
    [global::ProtoBuf.ProtoMember(2, Name = @"repear_army", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ArmyDesc> repear_army
    {
      get
      {
        return this._repear_army;
      }
    }

    /// <summary>
    /// These are int, unlike the ulong source fields of DBDefenceInfo, so a negative value here is
    /// still written as a ten-byte varint. A 0 is left out of the output.
    /// </summary>
    private int _source1;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"source1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int source1
    {
      get
      {
        return this._source1;
      }
      set
      {
        this._source1 = value;
      }
    }

    private int _source2;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"source2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int source2
    {
      get
      {
        return this._source2;
      }
      set
      {
        this._source2 = value;
      }
    }

    private int _source3;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"source3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int source3
    {
      get
      {
        return this._source3;
      }
      set
      {
        this._source3 = value;
      }
    }

    private int _source4;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"source4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int source4
    {
      get
      {
        return this._source4;
      }
      set
      {
        this._source4 = value;
      }
    }

    private int _source5;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"source5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int source5
    {
      get
      {
        return this._source5;
      }
      set
      {
        this._source5 = value;
      }
    }

    /// <summary>
    /// Holds unknown fields met while reading, so that a later write can emit them again. It is
    /// created through Extensible.GetExtensionObject only when that call is made with
    /// createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

}

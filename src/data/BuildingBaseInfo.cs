/*
 * Holds five integer fields of one building record as a protobuf-net message, and is the element
 * type of DBBuilding.building_list. Each property is a plain get/set over its backing field with
 * no checks, so any int is accepted. The serializer reads and writes through these properties,
 * keyed by the ProtoMember numbers 1 to 5.
 */
namespace data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BuildingBaseInfo")]
  public class BuildingBaseInfo : global::ProtoBuf.IExtensible
  {
    public BuildingBaseInfo()
    {
    }

    /// <summary>
    /// Only the number 1 goes on the wire, not the name, so renumbering breaks the reading of data
    /// already stored. With DefaultValue 0 and IsRequired false, a zero is left out when writing,
    /// and a missing field reads back as 0. A negative value in TwosComplement varint form takes
    /// ten bytes.
    /// </summary>
    private int _inst;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"inst", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int inst
    {
      get
      {
        return this._inst;
      }
      set
      {
        this._inst = value;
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

    private int _type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

    private int _level;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get
      {
        return this._level;
      }
      set
      {
        this._level = value;
      }
    }

    private int _status;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int status
    {
      get
      {
        return this._status;
      }
      set
      {
        this._status = value;
      }
    }

    /// <summary>
    /// Keeps fields read from the stream whose numbers are not declared here, so they survive a
    /// read and a later re-write. Extensible.GetExtensionObject creates it only when
    /// createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

}

/*
 * Holds a list of ReaeachClassInfo pairs and five int values, source1 to source5, as the
 * protobuf-net message referenced by DBBuilding.reseach_info. Here the list is field 1 and the
 * ints are fields 2 to 6. In HospitalInfo, two lists take numbers 1 and 2 and the ints take 3 to
 * 7, so the same property names carry different numbers in each message.
 */
namespace data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReseachInfo")]
  public class ReseachInfo : global::ProtoBuf.IExtensible
  {
    public ReseachInfo()
    {
    }

    /// <summary>
    /// The getter hands out the live list, so callers edit it directly. Nothing prevents two
    /// entries with the same class_type and id.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ReaeachClassInfo> _id_list = new global::System.Collections.Generic.List<ReaeachClassInfo>();
    [global::ProtoBuf.ProtoMember(1, Name = @"id_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ReaeachClassInfo> id_list
    {
      get
      {
        return this._id_list;
      }
    }

    private int _source1;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"source1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"source2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"source3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"source4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"source5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    /// Stores fields found while reading whose numbers are not 1 to 6, so re-writing this object
    /// can carry them through unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

}

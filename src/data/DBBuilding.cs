/*
 * Groups base_inst, the history_info_base int, the list of BuildingBaseInfo records and three
 * nested messages (HospitalInfo, ReseachInfo, InsideMosterData) into one protobuf-net message.
 * Serializing this object writes each child message under its own field number, and reading
 * rebuilds the children in the same way.
 */
namespace data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DBBuilding")]
  public class DBBuilding : global::ProtoBuf.IExtensible
  {
    public DBBuilding()
    {
    }

    private int _base_inst;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"base_inst", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int base_inst
    {
      get
      {
        return this._base_inst;
      }
      set
      {
        this._base_inst = value;
      }
    }

    /// <summary>
    /// The list is readonly and has no setter, so the serializer fills it by adding to this same
    /// instance. Reading into an object that already holds items appends rather than replaces, and
    /// an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BuildingBaseInfo> _building_list = new global::System.Collections.Generic.List<BuildingBaseInfo>();
    [global::ProtoBuf.ProtoMember(2, Name = @"building_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BuildingBaseInfo> building_list
    {
      get
      {
        return this._building_list;
      }
    }

    /// <summary>
    /// Stays null unless it is assigned or present in the input, because DefaultValue(null) makes a
    /// null member skip writing. Callers must check for null before use.
    /// </summary>
    private HospitalInfo _hospital_info;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"hospital_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HospitalInfo hospital_info
    {
      get
      {
        return this._hospital_info;
      }
      set
      {
        this._hospital_info = value;
      }
    }

    /// <summary>
    /// The same null rule as hospital_info applies here and to inside_monster_info.
    /// </summary>
    private ReseachInfo _reseach_info;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"reseach_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ReseachInfo reseach_info
    {
      get
      {
        return this._reseach_info;
      }
      set
      {
        this._reseach_info = value;
      }
    }

    private int _history_info_base;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"history_info_base", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int history_info_base
    {
      get
      {
        return this._history_info_base;
      }
      set
      {
        this._history_info_base = value;
      }
    }

    private InsideMosterData _inside_monster_info;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"inside_monster_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public InsideMosterData inside_monster_info
    {
      get
      {
        return this._inside_monster_info;
      }
      set
      {
        this._inside_monster_info = value;
      }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

}

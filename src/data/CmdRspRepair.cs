/*
 * Gathers seven protobuf fields, tags 1 to 7, for protobuf-net: the ints type and cash, a repeated
 * ArmyDesc list and four optional messages. Int fields equal to 0 and null messages are left off
 * the wire. A reader therefore sees 0, null or an empty army list for anything not sent, and
 * applies only the parts that arrived.
 */
namespace data
{
  /// <summary>
  /// The repair started or done: its timer, the troops or defences now, the hospital and the cost.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspRepair")]
  public partial class CmdRspRepair : global::ProtoBuf.IExtensible
  {
    public CmdRspRepair() {}

    /// <summary>
    /// An int read as a varint. Its values are not defined here, and 0 also stands for a missing
    /// tag.
    /// </summary>
    private int _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private ProgressInfo _progress_info = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"progress_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProgressInfo progress_info
    {
      get { return _progress_info; }
      set { _progress_info = value; }
    }
    /// <summary>
    /// Readonly and filled by adding, so it is empty rather than null when tag 3 is absent. Reading
    /// into a reused instance appends to the old entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ArmyDesc> _army = new global::System.Collections.Generic.List<ArmyDesc>();
    [global::ProtoBuf.ProtoMember(3, Name=@"army", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ArmyDesc> army
    {
      get { return _army; }
    }
    private HospitalInfo _hospital_info = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hospital_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HospitalInfo hospital_info
    {
      get { return _hospital_info; }
      set { _hospital_info = value; }
    }
    /// <summary>
    /// Shares its type with tactics_missile in CmdRspProgressSpeed. Here only tag 5 carries defence
    /// data.
    /// </summary>
    private DBDefenceInfo _defence_info = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"defence_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DBDefenceInfo defence_info
    {
      get { return _defence_info; }
      set { _defence_info = value; }
    }
    private SourceChangeInfo _source_change_info = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"source_change_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SourceChangeInfo source_change_info
    {
      get { return _source_change_info; }
      set { _source_change_info = value; }
    }
    /// <summary>
    /// An int sent as a varint under tag 7. A value of 0 is not written, so zero and absent read
    /// the same.
    /// </summary>
    private int _cash;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cash
    {
      get { return _cash; }
      set { _cash = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

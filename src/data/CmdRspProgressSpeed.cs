/*
 * Bundles eight protobuf fields for protobuf-net. Tags 1 and 2 hold a ProgressInfo and an int
 * finished flag. The other six hold the affected state: army is a repeated list and the rest are
 * optional messages. Every message field starts null and stays null when its tag is missing, and
 * army starts empty, so a handler checks each field and applies only those present.
 */
namespace data
{
  /// <summary>
  /// The sped-up timer (finished non-zero when it is done) and what it concerned: the building, troops, hospital, defences, tactics stock, and the item used.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspProgressSpeed")]
  public partial class CmdRspProgressSpeed : global::ProtoBuf.IExtensible
  {
    public CmdRspProgressSpeed() {}

    private ProgressInfo _progress_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"progress_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProgressInfo progress_info
    {
      get { return _progress_info; }
      set { _progress_info = value; }
    }
    /// <summary>
    /// Written as a varint. Zero matches the DefaultValue and is left off the wire, so a reader
    /// cannot tell zero from an absent tag.
    /// </summary>
    private int _finished;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"finished", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int finished
    {
      get { return _finished; }
      set { _finished = value; }
    }
    private BuildingBaseInfo _building = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"building", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BuildingBaseInfo building
    {
      get { return _building; }
      set { _building = value; }
    }
    private DBItemInfo _item_info = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DBItemInfo item_info
    {
      get { return _item_info; }
      set { _item_info = value; }
    }
    /// <summary>
    /// Readonly and filled by adding. An empty list means no troop entries were sent under tag 5,
    /// and reusing an instance appends to earlier entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ArmyDesc> _army = new global::System.Collections.Generic.List<ArmyDesc>();
    [global::ProtoBuf.ProtoMember(5, Name=@"army", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ArmyDesc> army
    {
      get { return _army; }
    }
    private HospitalInfo _hospital_info = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"hospital_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HospitalInfo hospital_info
    {
      get { return _hospital_info; }
      set { _hospital_info = value; }
    }
    /// <summary>
    /// defence_info and tactics_missile share the type DBDefenceInfo, so only their tags, 7 and 8,
    /// tell them apart. Swapping the tag numbers on one side would load each value into the other
    /// field without any error.
    /// </summary>
    private DBDefenceInfo _defence_info = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"defence_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DBDefenceInfo defence_info
    {
      get { return _defence_info; }
      set { _defence_info = value; }
    }
    private DBDefenceInfo _tactics_missile = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"tactics_missile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DBDefenceInfo tactics_missile
    {
      get { return _tactics_missile; }
      set { _tactics_missile = value; }
    }
    /// <summary>
    /// Keeps fields read under tags not declared here for a later write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Bundles the result of one training step in five protobuf fields: the timer (ProgressInfo, 1),
 * the training record (TrainingInfo, 2), a repeated ArmyDesc list (3), the resource change
 * (SourceChangeInfo, 4) and an int cash (5). Each nested message stays null when its field is
 * absent. The army list always exists and may be empty. Unknown fields go to the extension object
 * and are written back on encode.
 */
namespace data
{
  /// <summary>
  /// The training started or done: its timer, the training state, the army and the cost.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspTraining")]
  public partial class CmdRspTraining : global::ProtoBuf.IExtensible
  {
    public CmdRspTraining() {}

    /// <summary>
    /// Null when field 1 is absent, so check it before reading the timer.
    /// </summary>
    private ProgressInfo _progress_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"progress_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProgressInfo progress_info
    {
      get { return _progress_info; }
      set { _progress_info = value; }
    }
    private TrainingInfo _training_info = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"training_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TrainingInfo training_info
    {
      get { return _training_info; }
      set { _training_info = value; }
    }
    /// <summary>
    /// Getter-only, so decoding adds entries to this same list. Decoding into an object that
    /// already holds entries keeps the old ones ahead of the new ones.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ArmyDesc> _army = new global::System.Collections.Generic.List<ArmyDesc>();
    [global::ProtoBuf.ProtoMember(3, Name=@"army", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ArmyDesc> army
    {
      get { return _army; }
    }
    private SourceChangeInfo _source_change_info = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"source_change_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SourceChangeInfo source_change_info
    {
      get { return _source_change_info; }
      set { _source_change_info = value; }
    }
    /// <summary>
    /// An absent field decodes to 0, and 0 is never written. A cash of 0 therefore looks the same
    /// on the wire as no cash field at all.
    /// </summary>
    private int _cash;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

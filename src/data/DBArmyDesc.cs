#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace data {

  /// <summary>
  /// Serializable lets .NET formatters handle the type as well as protobuf-net. The ProtoContract
  /// name is the message name used when a schema is produced, but the wire itself identifies
  /// members only by tag number.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "TrainingInfo")]
  public class TrainingInfo : global::ProtoBuf.IExtensible {
    private int _source1;
    private int _source2;
    private int _source3;
    private int _source4;
    private int _source5;
    private int _source6;
    private ArmyDesc _army_desc;
    /// <summary>
    /// Holds unknown fields captured while deserializing. It stays null until protobuf-net asks for
    /// it with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    public TrainingInfo() {
    }

    /// <summary>
    /// Explicit IExtensible implementation. Extensible.GetExtensionObject creates the backing
    /// object on demand when createIfMissing is true and otherwise returns the current value, which
    /// can be null. A message with no unknown fields therefore never allocates one.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Tags 1 to 6 are fixed wire identities. Renaming a property does no harm, but changing a
    /// number makes stored bytes decode into the wrong member. TwosComplement means a plain varint,
    /// so 5 takes one byte and -1 takes ten. DefaultValue(0) lets protobuf-net skip the member when
    /// it is 0, so an absent value and a zero read back the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "source1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int source1 {
      get { return _source1; }
      set { _source1 = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "source2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int source2 {
      get { return _source2; }
      set { _source2 = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "source3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int source3 {
      get { return _source3; }
      set { _source3 = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "source4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int source4 {
      get { return _source4; }
      set { _source4 = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "source5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int source5 {
      get { return _source5; }
      set { _source5 = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "source6", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int source6 {
      get { return _source6; }
      set { _source6 = value; }
    }

    /// <summary>
    /// Nested message with a null default. Nothing is written while it is unset, and a reader that
    /// finds no tag 7 gets null back rather than an empty ArmyDesc.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "army_desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArmyDesc army_desc {
      get { return _army_desc; }
      set { _army_desc = value; }
    }
  }

  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "DBArmyDesc")]
  public class DBArmyDesc : global::ProtoBuf.IExtensible {
    private TrainingInfo _training_info;
    private int _army_inst;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The four repeated members are readonly and never null. protobuf-net fills them with Add, so
    /// deserializing onto an existing instance appends to what the lists already hold instead of
    /// replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ArmyDesc> _army = new global::System.Collections.Generic.List<ArmyDesc>();
    private readonly global::System.Collections.Generic.List<ArmyInfo> _out_army = new global::System.Collections.Generic.List<ArmyInfo>();
    private readonly global::System.Collections.Generic.List<ulong> _target_army = new global::System.Collections.Generic.List<ulong>();
    private readonly global::System.Collections.Generic.List<OutArmySourceInfo> _source_army = new global::System.Collections.Generic.List<OutArmySourceInfo>();

    public DBArmyDesc() {
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Repeated members have no DefaultValue. An empty list writes nothing, and each element is
    /// written under the same tag in list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name = "army", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ArmyDesc> army {
      get { return _army; }
    }

    [global::ProtoBuf.ProtoMember(2, Name = "out_army", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ArmyInfo> out_army {
      get { return _out_army; }
    }

    /// <summary>
    /// The ulong elements use varint encoding. Because IsPacked is not set, each element is written
    /// with its own tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name = "target_army", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ulong> target_army {
      get { return _target_army; }
    }

    [global::ProtoBuf.ProtoMember(4, Name = "source_army", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OutArmySourceInfo> source_army {
      get { return _source_army; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "training_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TrainingInfo training_info {
      get { return _training_info; }
      set { _training_info = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "army_inst", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int army_inst {
      get { return _army_inst; }
      set { _army_inst = value; }
    }
  }
}

#endregion Designer generated code

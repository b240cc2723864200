/*
 * Defines HeroDieInfo, which pairs a nested HeroShowInfo message with a uint die_time. HeroHistory
 * keeps a list of these records.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace data {

  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "HeroDieInfo")]
  public class HeroDieInfo : global::ProtoBuf.IExtensible {
    private HeroShowInfo _show_info;
    private uint _die_time;
    private global::ProtoBuf.IExtension extensionObject;

    public HeroDieInfo() {
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// show_info is null by default and is then not written. A reader that finds no tag 1 leaves it
    /// null, so check it before reading its members.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "show_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HeroShowInfo show_info {
      get { return _show_info; }
      set { _show_info = value; }
    }

    /// <summary>
    /// die_time is unsigned, and 0 is both its default and the value that is left out on write.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "die_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint die_time {
      get { return _die_time; }
      set { _die_time = value; }
    }
  }
}

#endregion Designer generated code

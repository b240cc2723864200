/*
 * Defines HeroShowInfo, a protobuf-net message of three ints and two strings. HeroDieInfo embeds
 * it as its show_info member, and unknown tags are kept in the extension object.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace data {

  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "HeroShowInfo")]
  public class HeroShowInfo : global::ProtoBuf.IExtensible {
    private int _id;
    private int _uin;
    private int _level;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The strings start empty to match their DefaultValue(""). An instance with both names unset
    /// writes no tag 3 or tag 4.
    /// </summary>
    private string _hero_name = string.Empty;
    private string _uin_name = string.Empty;

    public HeroShowInfo() {
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Tags do not follow the order of the fields: level is tag 5, after the two strings. The wire
    /// follows tag numbers, so renumbering any member breaks stored data, while reordering
    /// declarations does not.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int id {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "uin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int uin {
      get { return _uin; }
      set { _uin = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "hero_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string hero_name {
      get { return _hero_name; }
      set { _hero_name = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "uin_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uin_name {
      get { return _uin_name; }
      set { _uin_name = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int level {
      get { return _level; }
      set { _level = value; }
    }
  }
}

#endregion Designer generated code

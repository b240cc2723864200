/*
 * Defines HeroHistory, whose only member is a repeated list of HeroDieInfo records under tag 1.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace data {

  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "HeroHistory")]
  public class HeroHistory : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Readonly and never null. Each entry is serialized as a separate embedded message in list
    /// order, and deserializing onto an existing history appends entries rather than replacing
    /// them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<HeroDieInfo> _hero_die_list = new global::System.Collections.Generic.List<HeroDieInfo>();

    public HeroHistory() {
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoMember(1, Name = "hero_die_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HeroDieInfo> hero_die_list {
      get { return _hero_die_list; }
    }
  }
}

#endregion Designer generated code

/*
 * Carries one help request as four int scalars under tags 1 to 4 and a repeated int list under tag
 * 5. The scalars are plain get/set properties, while the list is owned by the object and only
 * filled in place. Nothing in the class checks type against a range or compares the list with
 * max_num.
 */
namespace data
{
  /// <summary>
  /// An alliance member's open help request: owner uin, request inst, help type (1-6),
  /// the members who have already helped (uin_list) and how many helps it can take (max_num).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnionHelpInfo")]
  public partial class UnionHelpInfo : global::ProtoBuf.IExtensible
  {
    public UnionHelpInfo() {}

    private int _inst;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"inst", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int inst
    {
      get { return _inst; }
      set { _inst = value; }
    }
    private int _uin;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int uin
    {
      get { return _uin; }
      set { _uin = value; }
    }
    private int _type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Like the other scalars, a zero max_num matches the default and is omitted on write, so an
    /// absent tag 4 reads as 0.
    /// </summary>
    private int _max_num;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"max_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int max_num
    {
      get { return _max_num; }
      set { _max_num = value; }
    }
    /// <summary>
    /// The list is created once with the object and has no setter, so it is never null.
    /// Deserialization adds each uin it reads to this same list, and the class neither removes
    /// duplicates nor limits the count to max_num.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _uin_list = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(5, Name=@"uin_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> uin_list
    {
      get { return _uin_list; }
    }
    /// <summary>
    /// Holds wire fields with no matching member, so they are kept across a read and a later write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

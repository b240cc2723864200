/*
 * Holds the short alliance view as a protobuf-net message: four ints and one string under tags 1
 * to 5, each a get/set property over its own backing field. Every field is optional and has a
 * declared default, so a sender can omit any of them. A reader then gets 0 for a missing number
 * and an empty string for a missing nick.
 */
namespace data
{
  /// <summary>
  /// Short public view of an alliance: id, nick, flag picture, member count and server (kingdom).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnionSimpleInfo")]
  public partial class UnionSimpleInfo : global::ProtoBuf.IExtensible
  {
    public UnionSimpleInfo() {}

    /// <summary>
    /// A zero union_id equals the default and is not written, so it cannot be told apart from a
    /// message that left out tag 1.
    /// </summary>
    private int _union_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"union_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int union_id
    {
      get { return _union_id; }
      set { _union_id = value; }
    }
    /// <summary>
    /// The nick starts as an empty string, which matches its DefaultValue. It is therefore never
    /// null after construction or deserialization, and an empty nick is skipped when writing.
    /// </summary>
    private string _union_nick = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"union_nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string union_nick
    {
      get { return _union_nick; }
      set { _union_nick = value; }
    }
    private int _union_pic;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"union_pic", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int union_pic
    {
      get { return _union_pic; }
      set { _union_pic = value; }
    }
    private int _union_member_num;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"union_member_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int union_member_num
    {
      get { return _union_member_num; }
      set { _union_member_num = value; }
    }
    /// <summary>
    /// Stored under tag 5 as a TwosComplement varint; zero is omitted like the other numeric
    /// defaults.
    /// </summary>
    private int _union_server;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"union_server", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int union_server
    {
      get { return _union_server; }
      set { _union_server = value; }
    }
    /// <summary>
    /// Unknown tags from the wire are kept here and written out again on the next serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Protocol-buffer message, mapped with protobuf-net, that carries seven optional fields numbered 1
 * to 7 describing one player. Each property only reads and writes its backing field. Fields read
 * from the wire that this class does not recognise are kept in an extension object, so they
 * survive re-serialisation.
 */
namespace data
{
  /// <summary>
  /// Short public view of a player: id, name, hero name, picture, alliance, alliance rank and score.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserSimpleInfo")]
  public partial class UserSimpleInfo : global::ProtoBuf.IExtensible
  {
    public UserSimpleInfo() {}

    private int _uin;
    /// <summary>
    /// The field number, not the property name, identifies a value on the wire, so renumbering
    /// breaks compatibility with existing peers. TwosComplement writes the int as a plain varint,
    /// so a negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int uin
    {
      get { return _uin; }
      set { _uin = value; }
    }
    private string _name = "";
    /// <summary>
    /// The string fields start equal to their DefaultValue, so a freshly built message reads as
    /// non-null before it is filled.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private string _hero_name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hero_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string hero_name
    {
      get { return _hero_name; }
      set { _hero_name = value; }
    }
    private int _user_pic;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"user_pic", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int user_pic
    {
      get { return _user_pic; }
      set { _user_pic = value; }
    }
    private int _union_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"union_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int union_id
    {
      get { return _union_id; }
      set { _union_id = value; }
    }
    private int _rank;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private ulong _score;
    /// <summary>
    /// A ulong under TwosComplement is written as an unsigned varint, so large scores stay exact.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong score
    {
      get { return _score; }
      set { _score = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// protobuf-net calls this to store or fetch unrecognised fields; the object is created on
    /// demand only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

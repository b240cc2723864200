/*
 * Holds one alliance review message as a protobuf-net message of ten optional fields. Tags 2 to 5
 * describe the writing alliance and tags 6 to 8 describe the writing player, followed by the text
 * and a time. Each field is a get/set property over a private backing field with a declared
 * default. Default values are left off the wire, so a reader sees 0 or an empty string for
 * anything the sender omitted.
 */
namespace data
{
  /// <summary>
  /// One alliance review message. union_id is non-zero when an alliance wrote it, else a player did.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnionSpeakInfo")]
  public partial class UnionSpeakInfo : global::ProtoBuf.IExtensible
  {
    public UnionSpeakInfo() {}

    /// <summary>
    /// inst_id follows the same rule as every int here: a zero is not written, and an absent tag
    /// reads as 0.
    /// </summary>
    private int _inst_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"inst_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int inst_id
    {
      get { return _inst_id; }
      set { _inst_id = value; }
    }
    /// <summary>
    /// Because 0 is both the declared default and the value for a player-written message, such a
    /// message carries no tag 2 at all on the wire.
    /// </summary>
    private int _union_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"union_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int union_id
    {
      get { return _union_id; }
      set { _union_id = value; }
    }
    /// <summary>
    /// The string fields start as empty strings equal to their DefaultValue, so none is null after
    /// construction. An unfilled name, nick or user name deserializes as empty.
    /// </summary>
    private string _union_name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"union_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string union_name
    {
      get { return _union_name; }
      set { _union_name = value; }
    }
    private string _union_nick = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"union_nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string union_nick
    {
      get { return _union_nick; }
      set { _union_nick = value; }
    }
    private int _union_pic;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"union_pic", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int union_pic
    {
      get { return _union_pic; }
      set { _union_pic = value; }
    }
    /// <summary>
    /// user_id, user_name and user_pic form the player side of the message and use tags 6, 7 and 8.
    /// </summary>
    private int _user_id;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private string _user_name = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string user_name
    {
      get { return _user_name; }
      set { _user_name = value; }
    }
    private int _user_pic;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"user_pic", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int user_pic
    {
      get { return _user_pic; }
      set { _user_pic = value; }
    }
    /// <summary>
    /// The message text is written under tag 9; an empty text counts as the default and is omitted.
    /// </summary>
    private string _desc = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }
    /// <summary>
    /// As an unsigned value the time is encoded as an ordinary varint with no negative case. A zero
    /// time is treated as the default and dropped on write.
    /// </summary>
    private uint _speak_time;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"speak_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint speak_time
    {
      get { return _speak_time; }
      set { _speak_time = value; }
    }
    /// <summary>
    /// Holds tags with no member here, so that they are not lost when the message is read and then
    /// written again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Stores an alliance as a protobuf-net record of thirteen fields. There are ints for union_id,
 * union_pic, open_flag, union_boss and speak_num, strings for union_name, union_nick and desc, and
 * a ulong gift_score. There are also repeated lists of DBUnionUser, UnionHelpInfo, int invite ids
 * and DBUnionGift. Every string starts empty, and every list is created with the object and
 * exposed only through a getter, so callers change lists in place rather than replace them. Fields
 * the contract does not name go to the extension object and are written back on encode.
 */
namespace data
{
  /// <summary>
  /// The player's alliance as the server keeps it: identity, settings, members, help requests,
  /// invites and gifts.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DBUnionData")]
  public partial class DBUnionData : global::ProtoBuf.IExtensible
  {
    public DBUnionData() {}

    /// <summary>
    /// 0 is the default and is not written, so union_id 0 and a missing field 1 decode alike.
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
    /// Starts empty rather than null. An empty name is left off the wire and decodes back as empty.
    /// </summary>
    private string _union_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"union_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string union_name
    {
      get { return _union_name; }
      set { _union_name = value; }
    }
    private string _union_nick = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"union_nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string union_nick
    {
      get { return _union_nick; }
      set { _union_nick = value; }
    }
    private int _union_pic;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"union_pic", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int union_pic
    {
      get { return _union_pic; }
      set { _union_pic = value; }
    }
    private string _desc = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }
    /// <summary>
    /// Stored as an int, not a bool. Any nonzero value round-trips unchanged.
    /// </summary>
    private int _open_flag;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"open_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int open_flag
    {
      get { return _open_flag; }
      set { _open_flag = value; }
    }
    /// <summary>
    /// A plain int. Nothing in this class checks it against the entries of user_list.
    /// </summary>
    private int _union_boss;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"union_boss", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int union_boss
    {
      get { return _union_boss; }
      set { _union_boss = value; }
    }
    private int _speak_num;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"speak_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int speak_num
    {
      get { return _speak_num; }
      set { _speak_num = value; }
    }
    /// <summary>
    /// ulong written as a plain varint, so values up to 2^64-1 fit. For example, 300 takes two
    /// bytes, and 0 is not written.
    /// </summary>
    private ulong _gift_score;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"gift_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong gift_score
    {
      get { return _gift_score; }
      set { _gift_score = value; }
    }
    /// <summary>
    /// Getter-only. Decoding into an existing object appends members after those already present,
    /// so clear the list first if the decoded data should replace it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DBUnionUser> _user_list = new global::System.Collections.Generic.List<DBUnionUser>();
    [global::ProtoBuf.ProtoMember(10, Name=@"user_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DBUnionUser> user_list
    {
      get { return _user_list; }
    }
    /// <summary>
    /// Same element type as the help_list in CmdRspUnionSpeedListChange. Entries are appended in
    /// wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<UnionHelpInfo> _help_list = new global::System.Collections.Generic.List<UnionHelpInfo>();
    [global::ProtoBuf.ProtoMember(11, Name=@"help_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UnionHelpInfo> help_list
    {
      get { return _help_list; }
    }
    /// <summary>
    /// No IsPacked, so each id is written as its own field-12 tag and varint. For example, three
    /// ids write three tag/value pairs. Duplicates are kept as given.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _invite_id_list = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(12, Name=@"invite_id_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> invite_id_list
    {
      get { return _invite_id_list; }
    }
    /// <summary>
    /// Never null. An empty list writes nothing, so an absent field 13 leaves it empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DBUnionGift> _union_gift_list = new global::System.Collections.Generic.List<DBUnionGift>();
    [global::ProtoBuf.ProtoMember(13, Name=@"union_gift_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DBUnionGift> union_gift_list
    {
      get { return _union_gift_list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Holds one mail as a protobuf-net record with twelve numbered fields. There are ints for inst_id,
 * type, uid_from, message_id and two flags, and strings for from_name, title and content. There is
 * also a uint send_time and repeated lists of param strings and BookmarkInfo entries. Every string
 * starts empty and both lists are created with the object, so no member is null after construction
 * or after decoding a message that lacks those fields. Unknown fields are kept in the extension
 * object.
 */
namespace data
{
  /// <summary>
  /// One mail as the server keeps it. uid_from 0 marks a system mail, whose text comes from the
  /// message config (message_id, with param filling its places) instead of title/from_name/content.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DBMail")]
  public partial class DBMail : global::ProtoBuf.IExtensible
  {
    public DBMail() {}

    /// <summary>
    /// inst_id is a plain varint. 0 is not written and is what an absent field 1 decodes to.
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
    /// No range check: any int sent in field 2 is kept as is.
    /// </summary>
    private int _type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// An absent field 3 decodes to 0, the value the summary marks as system mail, because 0 is the
    /// default and is never written.
    /// </summary>
    private int _uid_from;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"uid_from", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int uid_from
    {
      get { return _uid_from; }
      set { _uid_from = value; }
    }
    /// <summary>
    /// Starts empty rather than null. An empty name is not written and decodes back as empty.
    /// </summary>
    private string _from_name = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"from_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string from_name
    {
      get { return _from_name; }
      set { _from_name = value; }
    }
    /// <summary>
    /// Only meaningful together with param. A value of 0 is not written.
    /// </summary>
    private int _message_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"message_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int message_id
    {
      get { return _message_id; }
      set { _message_id = value; }
    }
    /// <summary>
    /// Getter-only and never null. Entries keep their order across encode and decode, and each
    /// string is written as its own field-6 entry, since strings are not packed.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _param = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(6, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> param
    {
      get { return _param; }
    }
    /// <summary>
    /// Like from_name and content, this starts empty and an empty value is left off the wire.
    /// </summary>
    private string _title = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }
    private string _content = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }
    /// <summary>
    /// Unsigned, so it never reads as negative. TwosComplement here is a plain varint, and 0 is not
    /// written.
    /// </summary>
    private uint _send_time;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"send_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint send_time
    {
      get { return _send_time; }
      set { _send_time = value; }
    }
    /// <summary>
    /// Kept as an int rather than a bool. Any nonzero value survives a round trip unchanged.
    /// </summary>
    private int _read_flag;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"read_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int read_flag
    {
      get { return _read_flag; }
      set { _read_flag = value; }
    }
    /// <summary>
    /// Same encoding as read_flag: 0 is the default and is not written.
    /// </summary>
    private int _save_flag;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"save_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int save_flag
    {
      get { return _save_flag; }
      set { _save_flag = value; }
    }
    /// <summary>
    /// Getter-only. Decoding appends each BookmarkInfo as its own length-prefixed field-12 entry,
    /// and decoding into a mail that already has bookmarks keeps the old ones first.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BookmarkInfo> _bookmark_list = new global::System.Collections.Generic.List<BookmarkInfo>();
    [global::ProtoBuf.ProtoMember(12, Name=@"bookmark_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BookmarkInfo> bookmark_list
    {
      get { return _bookmark_list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

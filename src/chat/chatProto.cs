/*
 * Declares the protobuf-net message contracts for chat: range requests and replies that carry
 * ChatInfo lists, a text send, a single-message notice, a heartbeat and a translation request and
 * reply. CSChatInfo wraps all of them, with an id, a ChatCmdID, a result code and one optional
 * member per payload type. protobuf-net builds each class through its parameterless constructor
 * and then sets members by tag number, so field initializers supply the value of any tag missing
 * from the bytes. ChatInfo serves both as the list element of CmdRspChat and as the single payload
 * of CmdRspNoticeChat, and both translator messages share TranslatorInfo.
 */
namespace chat
{
  /// <summary>
  /// protobuf-net matches fields on the wire by the ProtoMember numbers, not by this contract name
  /// or the property names. A property can be renamed safely, but a tag number must never be reused
  /// for a field of a different type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatInfo")]
  public class ChatInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net calls this constructor when reading. The backing-field initializers, such as ""
    /// for strings and 0 for ints, are therefore what a receiver sees for any field the sender left
    /// out.
    /// </summary>
    public ChatInfo() {}
    
    private int _inst_id;
    /// <summary>
    /// TwosComplement writes the int as a plain varint. A value of 5 costs one byte, but a negative
    /// value such as -1 is sign-extended to ten bytes. Switching to ZigZag would change the bytes
    /// and break peers that still expect this format.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"inst_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int inst_id
    {
      get { return _inst_id; }
      set { _inst_id = value; }
    }
    private int _user;
    /// <summary>
    /// IsRequired is false and the DefaultValue is 0, so a user of 0 is skipped on write. A reader
    /// cannot tell a zero user from one that was never set, because both read back as 0.
    /// </summary>
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int user
    {
      get { return _user; }
      set { _user = value; }
    }
    /// <summary>
    /// The initializer and the DefaultValue must agree. A word equal to "" is not written, and the
    /// reader falls back to the initializer, so if the two differed an empty word would arrive as
    /// the initializer's value. A null word is skipped as well and reads back as "".
    /// </summary>
    private string _word = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"word", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string word
    {
      get { return _word; }
      set { _word = value; }
    }
    /// <summary>
    /// Unsigned, so char_time ranges from 0 to 4294967295 and is written as an unsigned varint.
    /// Assigning a wider value needs a cast, and an unchecked cast of a value past that range wraps
    /// around.
    /// </summary>
    private uint _char_time;
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"char_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint char_time
    {
      get { return _char_time; }
      set { _char_time = value; }
    }
    /// <summary>
    /// Strings are written as UTF-8 with a length prefix, so the size grows with bytes, not
    /// characters. Three two-byte characters take six bytes plus one length byte.
    /// </summary>
    private string _uer_name = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"uer_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string uer_name
    {
      get { return _uer_name; }
      set { _uer_name = value; }
    }
    private string _union_nick_name = "";
    [global::System.ComponentModel.DefaultValueAttribute("")]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"union_nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string union_nick_name
    {
      get { return _union_nick_name; }
      set { _union_nick_name = value; }
    }
    private int _user_pic;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"user_pic", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int user_pic
    {
      get { return _user_pic; }
      set { _user_pic = value; }
    }
    private int _vip;
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int vip
    {
      get { return _vip; }
      set { _vip = value; }
    }
    private int _union_id;
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"union_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int union_id
    {
      get { return _union_id; }
      set { _union_id = value; }
    }
    private int _k;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"k", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int k
    {
      get { return _k; }
      set { _k = value; }
    }
    private int _chatTypeForClient;
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"chatTypeForClient", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int chatTypeForClient
    {
      get { return _chatTypeForClient; }
      set { _chatTypeForClient = value; }
    }
    private int _chatParamForClient;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"chatParamForClient", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int chatParamForClient
    {
      get { return _chatParamForClient; }
      set { _chatParamForClient = value; }
    }
    /// <summary>
    /// Holds any fields whose tag numbers this class does not declare, so a message read and
    /// written again keeps those bytes. It stays null until protobuf-net first needs it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
  
    /// <summary>
    /// Returns the extension store and creates it only when createIfMissing is true. With false and
    /// nothing stored yet, the result is null, which protobuf-net treats as having no unknown
    /// fields to write.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries chat_type, begin_index, end_index and param as plain ints. CmdRspChat declares
  /// chat_type, begin_index and end_index under the same tags 1 to 3, so the two messages share
  /// that part of their layout.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqChat")]
  public class CmdReqChat : global::ProtoBuf.IExtensible
  {
    public CmdReqChat() {}
    
    private int _chat_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int chat_type
    {
      get { return _chat_type; }
      set { _chat_type = value; }
    }
    /// <summary>
    /// Neither index is checked here. Whatever the caller sets, including a negative or reversed
    /// pair such as begin 10 and end 5, is sent unchanged.
    /// </summary>
    private int _begin_index;
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"begin_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int begin_index
    {
      get { return _begin_index; }
      set { _begin_index = value; }
    }
    private int _end_index;
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"end_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int end_index
    {
      get { return _end_index; }
      set { _end_index = value; }
    }
    /// <summary>
    /// param is an int here but a string in the translator messages. Tags belong to each message,
    /// so the same name with a different type in another class does not clash.
    /// </summary>
    private int _param;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int param
    {
      get { return _param; }
      set { _param = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspChat")]
  public class CmdRspChat : global::ProtoBuf.IExtensible
  {
    public CmdRspChat() {}
    
    private int _chat_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int chat_type
    {
      get { return _chat_type; }
      set { _chat_type = value; }
    }
    private int _begin_index;
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"begin_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int begin_index
    {
      get { return _begin_index; }
      set { _begin_index = value; }
    }
    private int _end_index;
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"end_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int end_index
    {
      get { return _end_index; }
      set { _end_index = value; }
    }
    /// <summary>
    /// The list is created once and only exposed through a getter, so protobuf-net fills it by
    /// adding items. Reading into an instance that already holds entries appends rather than
    /// replaces: two existing entries plus three read gives five. The list is never null, an empty
    /// list writes nothing, and items go out in list order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ChatInfo> _chat_info = new global::System.Collections.Generic.List<ChatInfo>();
    /// <summary>
    /// A repeated member takes no DefaultValue or IsRequired; each ChatInfo element becomes its own
    /// length-delimited tag 4 record.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"chat_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ChatInfo> chat_info
    {
      get { return _chat_info; }
    }
  
    /// <summary>
    /// is_end is an int rather than a bool on the wire. A value of 0 is not sent, and any other
    /// value, not just 1, arrives unchanged.
    /// </summary>
    private int _is_end;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"is_end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int is_end
    {
      get { return _is_end; }
      set { _is_end = value; }
    }
    private int _param;
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int param
    {
      get { return _param; }
      set { _param = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries only chat_type, word and param. Unlike ChatInfo, it has no user, name or time fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqChatSay")]
  public class CmdReqChatSay : global::ProtoBuf.IExtensible
  {
    public CmdReqChatSay() {}
    
    private int _chat_type;
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int chat_type
    {
      get { return _chat_type; }
      set { _chat_type = value; }
    }
    /// <summary>
    /// No length limit applies here. Any string, however long, goes out as a single
    /// length-delimited field under tag 2.
    /// </summary>
    private string _word = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"word", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string word
    {
      get { return _word; }
      set { _word = value; }
    }
    private int _param;
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int param
    {
      get { return _param; }
      set { _param = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Wraps one ChatInfo instead of a list, with its own chat_type and param alongside it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspNoticeChat")]
  public class CmdRspNoticeChat : global::ProtoBuf.IExtensible
  {
    public CmdRspNoticeChat() {}
    
    private int _chat_type;
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int chat_type
    {
      get { return _chat_type; }
      set { _chat_type = value; }
    }
    /// <summary>
    /// Null by default and left out of the bytes while null, so a reader gets null here unless the
    /// sender filled it and must check before touching ChatInfo members. When set, the nested
    /// ChatInfo is written as a length-prefixed submessage under tag 2.
    /// </summary>
    private ChatInfo _chat_info = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"chat_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public ChatInfo chat_info
    {
      get { return _chat_info; }
      set { _chat_info = value; }
    }
    private int _param;
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int param
    {
      get { return _param; }
      set { _param = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// With revert at its default of 0, this message's body is empty. Even so, a non-null req_heart
  /// in CSChatInfo is still written as tag 8 with length 0, and it reads back as a non-null
  /// instance.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqHeartBeat")]
  public class CmdReqHeartBeat : global::ProtoBuf.IExtensible
  {
    public CmdReqHeartBeat() {}
    
    private int _revert;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"revert", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int revert
    {
      get { return _revert; }
      set { _revert = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Pairs a text with a to_lan string. Both translator messages hold it under tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TranslatorInfo")]
  public class TranslatorInfo : global::ProtoBuf.IExtensible
  {
    public TranslatorInfo() {}
    
    private string _text = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string text
    {
      get { return _text; }
      set { _text = value; }
    }
    /// <summary>
    /// No set of allowed values is checked here, and an empty to_lan is not sent.
    /// </summary>
    private string _to_lan = "";
    [global::System.ComponentModel.DefaultValueAttribute("")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"to_lan", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string to_lan
    {
      get { return _to_lan; }
      set { _to_lan = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Declares param (tag 2) before trans_info (tag 1). protobuf-net writes fields in tag order, so
  /// trans_info comes first on the wire whatever the declaration order.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqTranslator")]
  public class CmdReqTranslator : global::ProtoBuf.IExtensible
  {
    public CmdReqTranslator() {}
    
    private string _param = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string param
    {
      get { return _param; }
      set { _param = value; }
    }
    private TranslatorInfo _trans_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"trans_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public TranslatorInfo trans_info
    {
      get { return _trans_info; }
      set { _trans_info = value; }
    }
    private int _chat_type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"chat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int chat_type
    {
      get { return _chat_type; }
      set { _chat_type = value; }
    }
    private uint _chat_time;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"chat_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint chat_time
    {
      get { return _chat_time; }
      set { _chat_time = value; }
    }
    private int _user;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int user
    {
      get { return _user; }
      set { _user = value; }
    }
    private int _inst_id;
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"inst_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int inst_id
    {
      get { return _inst_id; }
      set { _inst_id = value; }
    }
    /// <summary>
    /// type is a separate tag 7 beside chat_type. Both are plain ints, and nothing here ties one to
    /// the other.
    /// </summary>
    private int _type;
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Uses the request's tags 1 and 2 for trans_info and param and adds src_text under tag 3. It has
  /// none of the request's chat_type, user, time or type fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspTranslator")]
  public class CmdRspTranslator : global::ProtoBuf.IExtensible
  {
    public CmdRspTranslator() {}
    
    private string _param = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string param
    {
      get { return _param; }
      set { _param = value; }
    }
    private TranslatorInfo _trans_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"trans_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public TranslatorInfo trans_info
    {
      get { return _trans_info; }
      set { _trans_info = value; }
    }
    private string _src_text = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"src_text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string src_text
    {
      get { return _src_text; }
      set { _src_text = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Every chat payload travels in this envelope: id, cmd and result sit in tags 1 to 3, and tags 4
  /// to 10 each hold one payload type. Only non-null payloads are written. Nothing in this class
  /// links cmd to a particular payload or prevents several being set, so the reader decides which
  /// member to read.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSChatInfo")]
  public class CSChatInfo : global::ProtoBuf.IExtensible
  {
    public CSChatInfo() {}
    
    private int _id;
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// The initializer and the DefaultValue are both ChatCmdID.ReqChatBegin. A cmd of ReqChatBegin
    /// therefore omits tag 2, and a message without tag 2 reads back as ReqChatBegin. The enum goes
    /// on the wire as its integer value.
    /// </summary>
    private ChatCmdID _cmd = global::chat.ChatCmdID.ReqChatBegin;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(global::chat.ChatCmdID.ReqChatBegin)]
    public ChatCmdID cmd
    {
      get { return _cmd; }
      set { _cmd = value; }
    }
    /// <summary>
    /// result is omitted whenever it is 0, so a zero result and a missing result look the same to a
    /// reader.
    /// </summary>
    private int _result;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private CmdReqChat _req_chat = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"req_chat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public CmdReqChat req_chat
    {
      get { return _req_chat; }
      set { _req_chat = value; }
    }
    private CmdRspChat _rsp_chat = null;
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rsp_chat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CmdRspChat rsp_chat
    {
      get { return _rsp_chat; }
      set { _rsp_chat = value; }
    }
    private CmdReqChatSay _req_chatsay = null;
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"req_chatsay", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CmdReqChatSay req_chatsay
    {
      get { return _req_chatsay; }
      set { _req_chatsay = value; }
    }
    private CmdRspNoticeChat _rsp_noticechat = null;
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"rsp_noticechat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CmdRspNoticeChat rsp_noticechat
    {
      get { return _rsp_noticechat; }
      set { _rsp_noticechat = value; }
    }
    private CmdReqHeartBeat _req_heart = null;
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"req_heart", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CmdReqHeartBeat req_heart
    {
      get { return _req_heart; }
      set { _req_heart = value; }
    }
    private CmdReqTranslator _req_translator = null;
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"req_translator", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CmdReqTranslator req_translator
    {
      get { return _req_translator; }
      set { _req_translator = value; }
    }
    /// <summary>
    /// Tag 10 is the highest tag in use here, so a new payload member needs a tag number not
    /// already taken in this class.
    /// </summary>
    private CmdRspTranslator _rsp_translator = null;
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"rsp_translator", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CmdRspTranslator rsp_translator
    {
      get { return _rsp_translator; }
      set { _rsp_translator = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

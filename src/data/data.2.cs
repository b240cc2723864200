/*
 * Defines message contracts that protobuf-net converts to and from protocol-buffer bytes. Most
 * come in request/response pairs named CmdReq… and CmdRsp…, alongside bookmark records that
 * several of those messages embed. Each class keeps one private backing field per wire member and
 * exposes it through a property tagged with a field number; the numbers, not the property names,
 * identify members in the bytes, so renumbering breaks compatibility with peers. Single values are
 * settable, while repeated members are read-only lists created with the object and filled in place
 * when bytes are read. Every class also holds an extension object, where protobuf-net keeps fields
 * the class does not declare.
 */
namespace data {
  /// <summary>
  /// Request with one integer member, guide_id, under field number 1.
  /// </summary>
  [ProtoBuf.ProtoContract(Name=@"CmdReqGuideSet")]
  [System.Serializable]
  public class CmdReqGuideSet : ProtoBuf.IExtensible {
    /// <summary>
    /// The initializer and the DefaultValue attribute below agree on 0; protobuf-net relies on that
    /// match when it decides whether the member needs writing.
    /// </summary>
    private int _guide_id = default(int);
    /// <summary>
    /// TwosComplement writes the int as a plain varint: 5 becomes one byte and 300 becomes two, but
    /// negative values are sign-extended to 64 bits, so -1 takes ten bytes. Because the member is
    /// optional with default 0, a value of 0 is not emitted and a reader leaves the field at 0, so
    /// zero and absent cannot be told apart.
    /// </summary>
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guide_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guide_id {
      get { return _guide_id; }
      set { _guide_id = value; }
    }
    /// <summary>
    /// Starts null and is created only when protobuf-net asks for it with createIfMissing true, so
    /// messages without unknown fields never allocate one.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The interface is implemented explicitly, so this method is reachable only through an
    /// IExtensible reference, which is how protobuf-net calls it. The ref argument lets the library
    /// store a newly created extension back into the field.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response counterpart of CmdReqGuideSet, again carrying only guide_id.
  /// </summary>
  [ProtoBuf.ProtoContract(Name=@"CmdRspGuideSet")]
  [System.Serializable]
  public class CmdRspGuideSet : ProtoBuf.IExtensible {
    private int _guide_id = default(int);
    /// <summary>
    /// This member is numbered 2, unlike the request's 1. Any field 1 found in bytes read into this
    /// type is not matched to guide_id and ends up in the extension object instead.
    /// </summary>
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guide_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int guide_id {
      get { return _guide_id; }
      set { _guide_id = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request with a single optional integer named revert under field 1; sending the default 0
  /// produces an empty message body.
  /// </summary>
  [ProtoBuf.ProtoContract(Name=@"CmdReqGetUnionGiftHistory")]
  [System.Serializable]
  public class CmdReqGetUnionGiftHistory : ProtoBuf.IExtensible {
    private int _revert = default(int);
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"revert", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int revert {
      get { return _revert; }
      set { _revert = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response holding a repeated list of DBUnionUserGift entries and nothing else.
  /// </summary>
  [ProtoBuf.ProtoContract(Name=@"CmdRspGetUnionGiftHistory")]
  [System.Serializable]
  public class CmdRspGetUnionGiftHistory : ProtoBuf.IExtensible {
    /// <summary>
    /// Read-only with no setter, so deserialization adds decoded items to this existing list rather
    /// than assigning a new one. Reading into a fresh instance yields just the decoded items, while
    /// merging into an already filled instance appends after the old ones. The list is never null,
    /// and it is empty when no entries arrived.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DBUnionUserGift> _gift_history = new global::System.Collections.Generic.List<DBUnionUserGift>();
    /// <summary>
    /// Each element is written as its own length-prefixed nested message under tag 1, in list
    /// order; three gifts produce three tag-1 entries, and an empty list writes nothing at all.
    /// </summary>
    [ProtoBuf.ProtoMember(1, Name=@"gift_history", DataFormat = ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DBUnionUserGift> gift_history {
      get { return _gift_history; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request with one optional integer, revert, under field 1.
  /// </summary>
  [ProtoBuf.ProtoContract(Name=@"CmdReqGetAwardInfo")]
  [System.Serializable]
  public class CmdReqGetAwardInfo : ProtoBuf.IExtensible {
    private int _revert = default(int);
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"revert", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int revert {
      get { return _revert; }
      set { _revert = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response wrapping a single nested DBReward under field 1.
  /// </summary>
  [ProtoBuf.ProtoContract(Name=@"CmdRspGetAwardInfo")]
  [System.Serializable]
  public class CmdRspGetAwardInfo : ProtoBuf.IExtensible {
    /// <summary>
    /// A null reward is simply not written, and a message without field 1 leaves this null after
    /// reading, so callers must check for null before using it.
    /// </summary>
    private data.DBReward _reward_info = null;
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_info", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public data.DBReward reward_info {
      get { return _reward_info; }
      set { _reward_info = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request naming one gift_id under field 1.
  /// </summary>
  [ProtoBuf.ProtoContract(Name=@"CmdReqGetSysRward")]
  [System.Serializable]
  public class CmdReqGetSysRward : ProtoBuf.IExtensible {
    private int _gift_id = default(int);
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gift_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int gift_id {
      get { return _gift_id; }
      set { _gift_id = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response pairing one DBSysReward with a list of AwardInfo entries.
  /// </summary>
  [ProtoBuf.ProtoContract(Name=@"CmdRspGetSysRward")]
  [System.Serializable]
  public class CmdRspGetSysRward : ProtoBuf.IExtensible {
    private data.DBSysReward _reward_info = null;
    /// <summary>
    /// Attribute order has no effect in C#, so listing DefaultValue before ProtoMember here means
    /// the same as the reverse order used elsewhere in this file.
    /// </summary>
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_info", DataFormat = ProtoBuf.DataFormat.Default)]
    public data.DBSysReward reward_info {
      get { return _reward_info; }
      set { _reward_info = value; }
    }
    /// <summary>
    /// Appended to in place during reading, like every list in this file; field 2 is written only
    /// when the list holds at least one entry.
    /// </summary>
    private readonly global::System.Collections.Generic.List<data.AwardInfo> _award_list = new global::System.Collections.Generic.List<data.AwardInfo>();
    [ProtoBuf.ProtoMember(2, Name=@"award_list", DataFormat = ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<data.AwardInfo> award_list {
      get { return _award_list; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response with an integer id and an ordered list of string parameters.
  /// </summary>
  [ProtoBuf.ProtoContract(Name=@"CmdRspNotice")]
  [System.Serializable]
  public class CmdRspNotice : ProtoBuf.IExtensible {
    private int _id = default(int);
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int id {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Each string is written as a separate length-prefixed UTF-8 entry under tag 2, and reading
    /// restores them in the order they were sent, so positions in the list are preserved.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _param = new global::System.Collections.Generic.List<string>();
    [ProtoBuf.ProtoMember(2, Name=@"param", DataFormat = ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> param {
      get { return _param; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request with one nested ArmyInfo under field 1 and four optional integers, pos, type, param
  /// and step, under fields 2 to 5.
  /// </summary>
  [ProtoBuf.ProtoContract(Name=@"CmdReqMonsterInsideAttack")]
  [System.Serializable]
  public class CmdReqMonsterInsideAttack : ProtoBuf.IExtensible {
    /// <summary>
    /// Left null unless set; a null army is omitted from the bytes entirely.
    /// </summary>
    private data.ArmyInfo _army_info = null;
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"army_info", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public data.ArmyInfo army_info {
      get { return _army_info; }
      set { _army_info = value; }
    }
    /// <summary>
    /// Fields 2 to 5 follow the same rule: each is skipped when it holds 0 and read back as 0 when
    /// missing.
    /// </summary>
    private int _pos = default(int);
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int pos {
      get { return _pos; }
      set { _pos = value; }
    }
    private int _type = default(int);
    [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int type {
      get { return _type; }
      set { _type = value; }
    }
    private int _param = default(int);
    [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"param", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int param {
      get { return _param; }
      set { _param = value; }
    }
    private int _step = default(int);
    [ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"step", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int step {
      get { return _step; }
      set { _step = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response with one nested InsideMonster and three repeated lists, two of AwardInfo and one of
  /// ArmyResult, under fields 1 to 4.
  /// </summary>
  [ProtoBuf.ProtoContract(Name=@"CmdRspMonsterInsideAttack")]
  [System.Serializable]
  public class CmdRspMonsterInsideAttack : ProtoBuf.IExtensible {
    /// <summary>
    /// Null unless field 1 is present in the bytes that were read.
    /// </summary>
    private data.InsideMonster _inside_monster_info = null;
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"inside_monster_info", DataFormat = ProtoBuf.DataFormat.Default)]
    public data.InsideMonster inside_monster_info {
      get { return _inside_monster_info; }
      set { _inside_monster_info = value; }
    }
    /// <summary>
    /// kill_award and attack_award share the element type but not a tag, 2 and 3, so each list is
    /// rebuilt only from entries carrying its own number.
    /// </summary>
    private readonly global::System.Collections.Generic.List<data.AwardInfo> _kill_award = new global::System.Collections.Generic.List<data.AwardInfo>();
    [ProtoBuf.ProtoMember(2, Name=@"kill_award", DataFormat = ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<data.AwardInfo> kill_award {
      get { return _kill_award; }
    }
  
    private readonly global::System.Collections.Generic.List<data.AwardInfo> _attack_award = new global::System.Collections.Generic.List<data.AwardInfo>();
    [ProtoBuf.ProtoMember(3, Name=@"attack_award", DataFormat = ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<data.AwardInfo> attack_award {
      get { return _attack_award; }
    }
  
    /// <summary>
    /// Filled from tag 4 entries in arrival order; it starts empty on every new instance.
    /// </summary>
    private readonly global::System.Collections.Generic.List<data.ArmyResult> _army_result = new global::System.Collections.Generic.List<data.ArmyResult>();
    [ProtoBuf.ProtoMember(4, Name=@"army_result", DataFormat = ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<data.ArmyResult> army_result {
      get { return _army_result; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Record for one bookmark, embedded by the add and change messages and listed inside
  /// DBBookmarkInfo.
  /// </summary>
  [ProtoBuf.ProtoContract(Name=@"BookmarkInfo")]
  [System.Serializable]
  public class BookmarkInfo : ProtoBuf.IExtensible {
    /// <summary>
    /// Integer under field 1, kept under the name intst_id and skipped on the wire when 0.
    /// </summary>
    private int _intst_id = default(int);
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"intst_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int intst_id {
      get { return _intst_id; }
      set { _intst_id = value; }
    }
    private int _type = default(int);
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int type {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Text member under field 3; its initializer and DefaultValue attribute hold the same value,
    /// which the serializer compares against when deciding whether to write it.
    /// </summary>
    private string _title = "";
    [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"title", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string title {
      get { return _title; }
      set { _title = value; }
    }
    /// <summary>
    /// Nested Position under field 4; omitted when null and null after reading when absent.
    /// </summary>
    private data.Position _position = null;
    [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"position", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public data.Position position {
      get { return _position; }
      set { _position = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Container pairing a max_num integer and an inst_id integer with an ordered list of
  /// BookmarkInfo records.
  /// </summary>
  [ProtoBuf.ProtoContract(Name=@"DBBookmarkInfo")]
  [System.Serializable]
  public class DBBookmarkInfo : ProtoBuf.IExtensible {
    private int _max_num = default(int);
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"max_num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int max_num {
      get { return _max_num; }
      set { _max_num = value; }
    }
    /// <summary>
    /// Holds one BookmarkInfo per tag-2 entry; merging a second message into the same instance adds
    /// its bookmarks after the existing ones rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<data.BookmarkInfo> _bookmark_info_list = new global::System.Collections.Generic.List<data.BookmarkInfo>();
    [ProtoBuf.ProtoMember(2, Name=@"bookmark_info_list", DataFormat = ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<data.BookmarkInfo> bookmark_info_list {
      get { return _bookmark_info_list; }
    }
  
    /// <summary>
    /// Numbered 3, after the list, although the list sits between the two integers in the class;
    /// member order on the wire follows these numbers, not where the members are declared.
    /// </summary>
    private int _inst_id = default(int);
    [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"inst_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int inst_id {
      get { return _inst_id; }
      set { _inst_id = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request with a single item_id under field 1.
  /// </summary>
  [ProtoBuf.ProtoContract(Name=@"CmdReqAddBookmarkCap")]
  [System.Serializable]
  public class CmdReqAddBookmarkCap : ProtoBuf.IExtensible {
    private int _item_id = default(int);
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int item_id {
      get { return _item_id; }
      set { _item_id = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response with a nested DBItemInfo and two integers, cash and bookmark_cap, under fields 1 to
  /// 3.
  /// </summary>
  [ProtoBuf.ProtoContract(Name=@"CmdRspAddBookmarkCap")]
  [System.Serializable]
  public class CmdRspAddBookmarkCap : ProtoBuf.IExtensible {
    private data.DBItemInfo _item_info = null;
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_info", DataFormat = ProtoBuf.DataFormat.Default)]
    public data.DBItemInfo item_info {
      get { return _item_info; }
      set { _item_info = value; }
    }
    /// <summary>
    /// Like bookmark_cap below, a 0 here is not written, so a reader sees 0 both when zero was sent
    /// and when the field was left out.
    /// </summary>
    private int _cash = default(int);
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cash", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int cash {
      get { return _cash; }
      set { _cash = value; }
    }
    private int _bookmark_cap = default(int);
    [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bookmark_cap", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int bookmark_cap {
      get { return _bookmark_cap; }
      set { _bookmark_cap = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request carrying one full BookmarkInfo under field 1.
  /// </summary>
  [ProtoBuf.ProtoContract(Name=@"CmdReqAddBookmark")]
  [System.Serializable]
  public class CmdReqAddBookmark : ProtoBuf.IExtensible {
    /// <summary>
    /// Null by default; a request built without setting it serializes to an empty message.
    /// </summary>
    private data.BookmarkInfo _bookmark_info = null;
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bookmark_info", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public data.BookmarkInfo bookmark_info {
      get { return _bookmark_info; }
      set { _bookmark_info = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response echoing one BookmarkInfo under field 1, the same shape as the request.
  /// </summary>
  [ProtoBuf.ProtoContract(Name=@"CmdRspAddBookmark")]
  [System.Serializable]
  public class CmdRspAddBookmark : ProtoBuf.IExtensible {
    private data.BookmarkInfo _bookmark_info = null;
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bookmark_info", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public data.BookmarkInfo bookmark_info {
      get { return _bookmark_info; }
      set { _bookmark_info = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request naming a single inst_id under field 1.
  /// </summary>
  [ProtoBuf.ProtoContract(Name=@"CmdReqDeleteBookmark")]
  [System.Serializable]
  public class CmdReqDeleteBookmark : ProtoBuf.IExtensible {
    private int _inst_id = default(int);
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"inst_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int inst_id {
      get { return _inst_id; }
      set { _inst_id = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response carrying only inst_id under field 1, encoded exactly as in the request.
  /// </summary>
  [ProtoBuf.ProtoContract(Name=@"CmdRspDeleteBookmark")]
  [System.Serializable]
  public class CmdRspDeleteBookmark : ProtoBuf.IExtensible {
    private int _inst_id = default(int);
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"inst_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int inst_id {
      get { return _inst_id; }
      set { _inst_id = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request with inst_id, type and title under fields 1 to 3; it has no position member, unlike
  /// BookmarkInfo.
  /// </summary>
  [ProtoBuf.ProtoContract(Name=@"CmdReqChangeBookmark")]
  [System.Serializable]
  public class CmdReqChangeBookmark : ProtoBuf.IExtensible {
    private int _inst_id = default(int);
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"inst_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int inst_id {
      get { return _inst_id; }
      set { _inst_id = value; }
    }
    private int _type = default(int);
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int type {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Written as length-prefixed UTF-8 under tag 3 unless it equals the declared default.
    /// </summary>
    private string _title = "";
    [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"title", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string title {
      get { return _title; }
      set { _title = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response returning a whole BookmarkInfo under field 1 rather than the individual fields sent
  /// in the request.
  /// </summary>
  [ProtoBuf.ProtoContract(Name=@"CmdRspChangeBookmark")]
  [System.Serializable]
  public class CmdRspChangeBookmark : ProtoBuf.IExtensible {
    private data.BookmarkInfo _bookmark_info = null;
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bookmark_info", DataFormat = ProtoBuf.DataFormat.Default)]
    public data.BookmarkInfo bookmark_info {
      get { return _bookmark_info; }
      set { _bookmark_info = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request with one integer type under field 1.
  /// </summary>
  [ProtoBuf.ProtoContract(Name=@"CmdReqGetBookmarkList")]
  [System.Serializable]
  public class CmdReqGetBookmarkList : ProtoBuf.IExtensible {
    private int _type = default(int);
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int type {
      get { return _type; }
      set { _type = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response wrapping a single DBBookmarkInfo, so max_num, the bookmark list and inst_id all
  /// arrive nested inside field 1.
  /// </summary>
  [ProtoBuf.ProtoContract(Name=@"CmdRspGetBookmarkList")]
  [System.Serializable]
  public class CmdRspGetBookmarkList : ProtoBuf.IExtensible {
    /// <summary>
    /// Null when field 1 is absent; reading its list or counts requires a null check first.
    /// </summary>
    private data.DBBookmarkInfo _bookmark_list = null;
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bookmark_list", DataFormat = ProtoBuf.DataFormat.Default)]
    public data.DBBookmarkInfo bookmark_list {
      get { return _bookmark_list; }
      set { _bookmark_list = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request with union_id under field 1 and notice text under field 2.
  /// </summary>
  [ProtoBuf.ProtoContract(Name=@"CmdReqChangeUnionNotice")]
  [System.Serializable]
  public class CmdReqChangeUnionNotice : ProtoBuf.IExtensible {
    private int _union_id = default(int);
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"union_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int union_id {
      get { return _union_id; }
      set { _union_id = value; }
    }
    private string _notice = "";
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"notice", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string notice {
      get { return _notice; }
      set { _notice = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response carrying only the notice text, under field 1 instead of the request's 2.
  /// </summary>
  [ProtoBuf.ProtoContract(Name=@"CmdRspChangeUnionNotice")]
  [System.Serializable]
  public class CmdRspChangeUnionNotice : ProtoBuf.IExtensible {
    /// <summary>
    /// An unset notice keeps the initializer's value after reading, not null.
    /// </summary>
    private string _notice = "";
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"notice", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string notice {
      get { return _notice; }
      set { _notice = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request with one nested ArmyInfo and an integer param under fields 1 and 2.
  /// </summary>
  [ProtoBuf.ProtoContract(Name=@"CmdReqAttackMonsterBoss")]
  [System.Serializable]
  public class CmdReqAttackMonsterBoss : ProtoBuf.IExtensible {
    private data.ArmyInfo _army_info = null;
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"army_info", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public data.ArmyInfo army_info {
      get { return _army_info; }
      set { _army_info = value; }
    }
    private int _param = default(int);
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int param {
      get { return _param; }
      set { _param = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response with a nested MonsterBossInfo, lists of AwardInfo and ArmyResult, and an unsigned
  /// loss_hp under fields 1 to 4.
  /// </summary>
  [ProtoBuf.ProtoContract(Name=@"CmdRspAttackMonsterBoss")]
  [System.Serializable]
  public class CmdRspAttackMonsterBoss : ProtoBuf.IExtensible {
    /// <summary>
    /// Member named monster_boos_info, both in code and on the wire; null when field 1 is absent.
    /// </summary>
    private data.MonsterBossInfo _monster_boos_info = null;
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"monster_boos_info", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public data.MonsterBossInfo monster_boos_info {
      get { return _monster_boos_info; }
      set { _monster_boos_info = value; }
    }
    /// <summary>
    /// Tag 2 here, while the inside-attack response also puts kill_award under 2; the two contracts
    /// are separate, so matching numbers do not link them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<data.AwardInfo> _kill_award = new global::System.Collections.Generic.List<data.AwardInfo>();
    [ProtoBuf.ProtoMember(2, Name=@"kill_award", DataFormat = ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<data.AwardInfo> kill_award {
      get { return _kill_award; }
    }
  
    /// <summary>
    /// Entries arrive under tag 3 and are appended in order, leaving the list empty when none were
    /// sent.
    /// </summary>
    private readonly global::System.Collections.Generic.List<data.ArmyResult> _army_result = new global::System.Collections.Generic.List<data.ArmyResult>();
    [ProtoBuf.ProtoMember(3, Name=@"army_result", DataFormat = ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<data.ArmyResult> army_result {
      get { return _army_result; }
    }
  
    /// <summary>
    /// Uses ulong, the only 64-bit unsigned member in this file, so it can hold values above int's
    /// range.
    /// </summary>
    private ulong _loss_hp = default(ulong);
    /// <summary>
    /// With TwosComplement a ulong is written as a raw varint of up to ten bytes; 1,000,000 takes
    /// three bytes because it lies between 2^14 and 2^21. A value of 0 is left off the wire.
    /// </summary>
    [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"loss_hp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
    public ulong loss_hp {
      get { return _loss_hp; }
      set { _loss_hp = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

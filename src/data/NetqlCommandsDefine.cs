/*
 * Declares plain data contracts that protobuf-net turns into protocol-buffer bytes and back, with
 * no logic of their own beyond property storage. Each class maps its properties to numbered fields
 * through ProtoMember tags. Some classes nest others, for example a list of ToolEventBaseInfo that
 * holds ToolEventInfo and KingVSserver lists. Every class implements IExtensible, so fields a
 * reader does not know are kept in a per-instance extension object rather than dropped. No call
 * order is needed, but list properties have no setter and must be filled through Add on the list
 * the getter returns.
 */
namespace data {
    /// <summary>
    /// Holds only the repeated article_list field, so an instance with an empty list encodes to
    /// zero bytes.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "CmdNoticeEquitTimeOut")]
    public class CmdNoticeEquitTimeOut : ProtoBuf.IExtensible {

        /// <summary>
        /// The list is created with the object and is readonly, so the getter never returns null;
        /// protobuf-net fills it through this getter, and merging a second message into the same
        /// instance appends items rather than replacing them.
        /// </summary>
        private readonly System.Collections.Generic.List<ArticleInfo> _article_list = new System.Collections.Generic.List<ArticleInfo>();
        /// <summary>
        /// Each ArticleInfo is written as its own length-delimited entry under key 0x0A (tag 1,
        /// wire type 2); an empty list writes nothing, so an empty list and a missing one decode
        /// the same way.
        /// </summary>
        [ProtoBuf.ProtoMember(1, Name=@"article_list", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<ArticleInfo> article_list
        {
          get { return _article_list; }
        }

        /// <summary>
        /// Starts null and is only allocated once protobuf-net needs somewhere to store unknown
        /// fields, so instances with no unknown data carry no buffer.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Passes the field by ref so the shared helper can create the store lazily; with
        /// createIfMissing false it hands back whatever is already stored.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single optional int at tag 1; the response class below has the same tag and type, so bytes
    /// written from either decode cleanly as the other.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "CmdReqAskHelpArmyBack")]
    public class CmdReqAskHelpArmyBack : ProtoBuf.IExtensible        {

        private int _revert;
        /// <summary>
        /// TwosComplement writes a plain varint: revert = 1 gives bytes 08 01, while a negative
        /// value such as -1 takes ten bytes because it is sign-extended to 64 bits.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"revert", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int revert
        {
          get { return _revert; }
          set { _revert = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same layout as the request above, with one optional int at tag 1 and no other fields.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "CmdRspAskHelpArmyBack")]
    public class CmdRspAskHelpArmyBack : ProtoBuf.IExtensible        {

        private int _revert;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"revert", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int revert
        {
          get { return _revert; }
          set { _revert = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three optional fields: an int and two nested messages, either of which can be absent.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "CmdRspHelpArmyBack")]
    public class CmdRspHelpArmyBack : ProtoBuf.IExtensible        {

        private int _army_inst_id;
        /// <summary>
        /// Encoded as key 0x08 followed by the varint, and left out entirely when the value is 0.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"army_inst_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int army_inst_id
        {
          get { return _army_inst_id; }
          set { _army_inst_id = value; }
        }


        /// <summary>
        /// Starts null, and a message without tag 2 leaves it null, so readers must check pos
        /// before using it.
        /// </summary>
        private Position _pos = null;
        /// <summary>
        /// A set Position is written under key 0x12 as a length-prefixed sub-message; null is
        /// skipped rather than written as an empty entry.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Position pos
        {
          get { return _pos; }
          set { _pos = value; }
        }


        /// <summary>
        /// Like pos, this stays null when tag 3 is missing from the input.
        /// </summary>
        private DBFriendArmyInfo _friend_army_info = null;
        /// <summary>
        /// Key 0x1A, which is tag 3 with wire type 2, followed by the nested message length.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"friend_army_info", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBFriendArmyInfo friend_army_info
        {
          get { return _friend_army_info; }
          set { _friend_army_info = value; }
        }

        /// <summary>
        /// Each message class has its own extension store; unknown tags are not shared between
        /// instances.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The same two fields as CmdRspHelpArmyBack but with the tags swapped, pos at 1 and
    /// army_inst_id at 2, so the two layouts cannot decode each other's bytes: tag 1 would carry
    /// the wrong wire type.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "CmdReqSourceArmyBack")]
    public class CmdReqSourceArmyBack : ProtoBuf.IExtensible        {

        /// <summary>
        /// Null until set or decoded; tag 1 missing from the input leaves it null.
        /// </summary>
        private Position _pos = null;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Position pos
        {
          get { return _pos; }
          set { _pos = value; }
        }

        private int _army_inst_id;
        /// <summary>
        /// Written as key 0x10 and a varint only when non-zero.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"army_inst_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int army_inst_id
        {
          get { return _army_inst_id; }
          set { _army_inst_id = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One optional int at tag 1; a zero uin encodes to an empty message.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "CmdReqLoginGift")]
    public class CmdReqLoginGift : ProtoBuf.IExtensible        {

        private int _uin;
        /// <summary>
        /// Stored as a signed int, so an id of 2^31 or above must wrap to a negative value, and a
        /// negative value costs ten bytes on the wire.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uin", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int uin
        {
          get { return _uin; }
          set { _uin = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Field numbers come from the tags, not from declaration order: award_info is declared first
    /// but is tag 3, after login_day (1) and login_gift_flag (2).
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "CmdRspLoginGift")]
    public class CmdRspLoginGift : ProtoBuf.IExtensible        {

        /// <summary>
        /// Readonly and never null; decoded AwardInfo entries are appended through the getter.
        /// </summary>
        private readonly System.Collections.Generic.List<AwardInfo> _award_info = new System.Collections.Generic.List<AwardInfo>();
        /// <summary>
        /// Each award is its own length-delimited entry under key 0x1A.
        /// </summary>
        [ProtoBuf.ProtoMember(3, Name=@"award_info", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<AwardInfo> award_info
        {
          get { return _award_info; }
        }


        private int _login_day;
        /// <summary>
        /// DefaultValueAttribute is the same attribute written as DefaultValue elsewhere, so 0 is
        /// skipped here too.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"login_day", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int login_day
        {
          get { return _login_day; }
          set { _login_day = value; }
        }

        private int _login_gift_flag;
        /// <summary>
        /// Key 0x10; a flag of 0 is not written, and the reader keeps its initial 0.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"login_gift_flag", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int login_gift_flag
        {
          get { return _login_gift_flag; }
          set { _login_gift_flag = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Only an optional int at tag 1, so a zero revert makes this an empty message.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "CmdReqHeart")]
    public class CmdReqHeart : ProtoBuf.IExtensible        {

        private int _revert;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"revert", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int revert
        {
          get { return _revert; }
          set { _revert = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Adds a nested sys_reward at tag 2 to the request's layout; request bytes decode as this type
    /// with revert set and sys_reward left null.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "CmdRspHeart")]
    public class CmdRspHeart : ProtoBuf.IExtensible        {

        private int _revert;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"revert", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int revert
        {
          get { return _revert; }
          set { _revert = value; }
        }

        /// <summary>
        /// Null unless tag 2 is present in the input, so callers must check before reading it.
        /// </summary>
        private DBSysReward _sys_reward = null;
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sys_reward", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBSysReward sys_reward
        {
          get { return _sys_reward; }
          set { _sys_reward = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One optional int, revert, at tag 1.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "CmdReqKing")]
    public class CmdReqKing : ProtoBuf.IExtensible        {

        private int _revert;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"revert", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int revert
        {
          get { return _revert; }
          set { _revert = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two optional ints: k = 3 with uin = 100 encodes as 08 03 10 64; 100 fits in one varint byte
    /// because it is below 128.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "KingInfo")]
    public class KingInfo : ProtoBuf.IExtensible        {

        private int _k;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"k", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int k
        {
          get { return _k; }
          set { _k = value; }
        }

        private int _uin;
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uin", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int uin
        {
          get { return _uin; }
          set { _uin = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two repeated message lists plus an int at tag 3; both lists may come back empty.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "CmdRspKing")]
    public class CmdRspKing : ProtoBuf.IExtensible        {

        /// <summary>
        /// Readonly, so a caller adds KingInfo entries to the returned list rather than replacing
        /// it.
        /// </summary>
        private readonly System.Collections.Generic.List<KingInfo> _king_list = new System.Collections.Generic.List<KingInfo>();
        /// <summary>
        /// Each KingInfo is written as its own length-delimited entry under key 0x0A.
        /// </summary>
        [ProtoBuf.ProtoMember(1, Name=@"king_list", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<KingInfo> king_list
        {
          get { return _king_list; }
        }


        /// <summary>
        /// Filled the same way as king_list, under tag 2 (key 0x12).
        /// </summary>
        private readonly System.Collections.Generic.List<TitleInfo> _title_list = new System.Collections.Generic.List<TitleInfo>();
        [ProtoBuf.ProtoMember(2, Name=@"title_list", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<TitleInfo> title_list
        {
          get { return _title_list; }
        }


        private int _k;
        /// <summary>
        /// Key 0x18 (tag 3, varint); 0 is not written.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"k", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int k
        {
          get { return _k; }
          set { _k = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An int at tag 1 and a string at tag 2.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "CmdReqChangeUserNotice")]
    public class CmdReqChangeUserNotice : ProtoBuf.IExtensible        {

        private int _uin;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uin", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int uin
        {
          get { return _uin; }
          set { _uin = value; }
        }

        /// <summary>
        /// Starting from string.Empty means a message without tag 2 yields "" instead of null.
        /// </summary>
        private string _notice = string.Empty;
        /// <summary>
        /// The string is written as UTF-8 with a length prefix: "abc" encodes as 12 03 61 62 63. An
        /// empty string matches the declared default and is skipped.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"notice", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string notice
        {
          get { return _notice; }
          set { _notice = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only the string, at tag 1, whereas the request puts it at tag 2.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "CmdRspChangeUserNotice")]
    public class CmdRspChangeUserNotice : ProtoBuf.IExtensible        {

        private string _notice = string.Empty;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"notice", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string notice
        {
          get { return _notice; }
          set { _notice = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An int at tag 1 and a string at tag 2; either one can be left out and decodes as 0 or "".
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "CmdReqGetUnionMember")]
    public class CmdReqGetUnionMember : ProtoBuf.IExtensible        {

        private int _union_id;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"union_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int union_id
        {
          get { return _union_id; }
          set { _union_id = value; }
        }

        private string _message = string.Empty;
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string message
        {
          get { return _message; }
          set { _message = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Element type for CmdRspGetUnionNick.union_info, pairing an int id with a string.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "UnionNickInfo")]
    public class UnionNickInfo : ProtoBuf.IExtensible        {

        private int _union_id;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"union_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int union_id
        {
          get { return _union_id; }
          set { _union_id = value; }
        }

        private string _union_nick = string.Empty;
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"union_nick", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string union_nick
        {
          get { return _union_nick; }
          set { _union_nick = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A repeated int list at tag 1 and a uint at tag 2.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "CmdReqGetUnionNick")]
    public class CmdReqGetUnionNick : ProtoBuf.IExtensible        {

        /// <summary>
        /// Not marked packed, so each id gets its own key: ids 5 and 7 encode as 08 05 08 07.
        /// </summary>
        private readonly System.Collections.Generic.List<int> _union_id = new System.Collections.Generic.List<int>();
        [ProtoBuf.ProtoMember(1, Name=@"union_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> union_id
        {
          get { return _union_id; }
        }

        /// <summary>
        /// As a uint it encodes as an unsigned varint of at most five bytes, and 0 is omitted.
        /// </summary>
        private uint _trans_id;
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"trans_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint trans_id
        {
          get { return _trans_id; }
          set { _trans_id = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Uses the same trans_id name and tag as CmdReqGetUnionNick.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "CmdRspGetUnionNick")]
    public class CmdRspGetUnionNick : ProtoBuf.IExtensible        {

        /// <summary>
        /// Each UnionNickInfo is a separate length-delimited entry; the count does not have to
        /// match anything in another message.
        /// </summary>
        private readonly System.Collections.Generic.List<UnionNickInfo> _union_info = new System.Collections.Generic.List<UnionNickInfo>();
        [ProtoBuf.ProtoMember(1, Name=@"union_info", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<UnionNickInfo> union_info
        {
          get { return _union_info; }
        }

        /// <summary>
        /// Same encoding as the request's trans_id: an unsigned varint, skipped when 0.
        /// </summary>
        private uint _trans_id;
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"trans_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint trans_id
        {
          get { return _trans_id; }
          set { _trans_id = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two optional strings; each decodes as "" when absent.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "CmdRspVersionRefresh")]
    public class CmdRspVersionRefresh : ProtoBuf.IExtensible        {

        /// <summary>
        /// Tag 1, key 0x0A.
        /// </summary>
        private string _client_version = string.Empty;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"client_version", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string client_version
        {
          get { return _client_version; }
          set { _client_version = value; }
        }

        /// <summary>
        /// Tag 2, key 0x12.
        /// </summary>
        private string _res_version = string.Empty;
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"res_version", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string res_version
        {
          get { return _res_version; }
          set { _res_version = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Eight fields at tags 1 to 8: four ints, three repeated int lists and one nested message.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "ToolEventInfo")]
    public class ToolEventInfo : ProtoBuf.IExtensible        {

        private int _event_id;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"event_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int event_id
        {
          get { return _event_id; }
          set { _event_id = value; }
        }

        private int _king_type;
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"king_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int king_type
        {
          get { return _king_type; }
          set { _king_type = value; }
        }

        private int _diff_type;
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"diff_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int diff_type
        {
          get { return _diff_type; }
          set { _diff_type = value; }
        }

        /// <summary>
        /// point_type, point_ratio and point_section are independent repeated fields; nothing in
        /// this class ties their lengths together.
        /// </summary>
        private readonly System.Collections.Generic.List<int> _point_type = new System.Collections.Generic.List<int>();
        /// <summary>
        /// Written as one key 0x20 plus a varint for each element, since the list is not packed.
        /// </summary>
        [ProtoBuf.ProtoMember(4, Name=@"point_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> point_type
        {
          get { return _point_type; }
        }

        private readonly System.Collections.Generic.List<int> _point_ratio = new System.Collections.Generic.List<int>();
        /// <summary>
        /// Key 0x28 for each element.
        /// </summary>
        [ProtoBuf.ProtoMember(5, Name=@"point_ratio", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> point_ratio
        {
          get { return _point_ratio; }
        }

        private readonly System.Collections.Generic.List<int> _point_section = new System.Collections.Generic.List<int>();
        /// <summary>
        /// Key 0x30 for each element.
        /// </summary>
        [ProtoBuf.ProtoMember(6, Name=@"point_section", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> point_section
        {
          get { return _point_section; }
        }


        /// <summary>
        /// Null unless tag 7 is present in the input.
        /// </summary>
        private RankSection _rank_section = null;
        [ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"rank_section", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RankSection rank_section
        {
          get { return _rank_section; }
          set { _rank_section = value; }
        }

        /// <summary>
        /// Tag 8 uses key 0x40, still a single byte because tags up to 15 fit in one key byte.
        /// </summary>
        private int _gift_id;
        [ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"gift_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gift_id
        {
          get { return _gift_id; }
          set { _gift_id = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps a single int list so that vs_server in ToolEventBaseInfo can hold a list of int lists,
    /// which a repeated field cannot hold directly.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "KingVSserver")]
    public class KingVSserver : ProtoBuf.IExtensible        {

        /// <summary>
        /// Each server value gets its own key 0x08, and an empty list produces an empty
        /// sub-message.
        /// </summary>
        private readonly System.Collections.Generic.List<int> _server = new System.Collections.Generic.List<int>();
        [ProtoBuf.ProtoMember(1, Name=@"server", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> server
        {
          get { return _server; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// evnet_base_info is declared last but holds tag 1; the two lists use tags 2 and 3.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "ToolEventBaseInfo")]
    public class ToolEventBaseInfo : ProtoBuf.IExtensible        {

        /// <summary>
        /// Each KingVSserver is a separate length-delimited entry, so the outer order and each
        /// inner list's order survive encoding.
        /// </summary>
        private readonly System.Collections.Generic.List<KingVSserver> _vs_server = new System.Collections.Generic.List<KingVSserver>();
        [ProtoBuf.ProtoMember(2, Name=@"vs_server", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<KingVSserver> vs_server
        {
          get { return _vs_server; }
        }


        /// <summary>
        /// Appended one ToolEventInfo at a time through the getter when decoding.
        /// </summary>
        private readonly System.Collections.Generic.List<ToolEventInfo> _event_info = new System.Collections.Generic.List<ToolEventInfo>();
        [ProtoBuf.ProtoMember(3, Name=@"event_info", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<ToolEventInfo> event_info
        {
          get { return _event_info; }
        }


        /// <summary>
        /// Null when tag 1 is missing.
        /// </summary>
        private EventBaseInfo _evnet_base_info = null;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"evnet_base_info", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public EventBaseInfo evnet_base_info
        {
          get { return _evnet_base_info; }
          set { _evnet_base_info = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One optional int at tag 1.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "CmdReqToolGetEventList")]
    public class CmdReqToolGetEventList : ProtoBuf.IExtensible        {

        private int _event_type;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"event_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int event_type
        {
          get { return _event_type; }
          set { _event_type = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The list nests four levels deep: this message holds ToolEventBaseInfo entries, each holding
    /// ToolEventInfo entries, each of which may hold a RankSection.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "CmdRspToolGetEventList")]
    public class CmdRspToolGetEventList : ProtoBuf.IExtensible        {

        /// <summary>
        /// Readonly and never null; an empty response carries an empty list.
        /// </summary>
        private readonly System.Collections.Generic.List<ToolEventBaseInfo> _tool_event_base_info = new System.Collections.Generic.List<ToolEventBaseInfo>();
        [ProtoBuf.ProtoMember(1, Name=@"tool_event_base_info", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<ToolEventBaseInfo> tool_event_base_info
        {
          get { return _tool_event_base_info; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries one ToolEventBaseInfo, not a list, plus a uint at tag 2 and an int at tag 3.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "CmdReqToolChangeEventInfo")]
    public class CmdReqToolChangeEventInfo : ProtoBuf.IExtensible        {

        /// <summary>
        /// Null unless tag 1 is present; the nested lists inside it follow the same appending rules
        /// as above.
        /// </summary>
        private ToolEventBaseInfo _tool_event_base_info = null;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tool_event_base_info", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ToolEventBaseInfo tool_event_base_info
        {
          get { return _tool_event_base_info; }
          set { _tool_event_base_info = value; }
        }

        /// <summary>
        /// Unsigned, so it encodes as a varint of up to five bytes, and 0 is not written.
        /// </summary>
        private uint _begin_time;
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"begin_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint begin_time
        {
          get { return _begin_time; }
          set { _begin_time = value; }
        }

        /// <summary>
        /// Key 0x18 and a varint, skipped when 0.
        /// </summary>
        private int _event_type;
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"event_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int event_type
        {
          get { return _event_type; }
          set { _event_type = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Returns only begin_time, here at tag 1 rather than at tag 2 as in the request.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "CmdRspToolChangeEventInfo")]
    public class CmdRspToolChangeEventInfo : ProtoBuf.IExtensible        {

        /// <summary>
        /// Zero is skipped, so a reader cannot tell an explicit 0 from a missing field.
        /// </summary>
        private uint _begin_time;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"begin_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint begin_time
        {
          get { return _begin_time; }
          set { _begin_time = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

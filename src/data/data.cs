/*
 * Declares protobuf-net message contracts: each class is a set of properties tagged with
 * ProtoMember numbers, which the serializer reads and writes by tag. The tag numbers fix the wire
 * format; property names and declaration order do not. Outer classes hold inner ones in two ways.
 * Some use repeated lists: DBSysReward holds DBSysRewardInfo, DBSpecialMissionData holds
 * DBSpecialMission, and DBSpecialMission holds AwardInfo. Others use optional single messages:
 * DBMissionData holds two DBSpecialMissionData and one DBVipMissionData. Every class keeps a
 * private extension object, so tags it does not declare survive a read followed by a write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace data
{
    /// <summary>
    /// One entry of DBSysReward.reward_list. All three scalars are optional on the wire, so an
    /// entry whose values all equal their defaults is written as an empty body inside its length
    /// prefix.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DBSysRewardInfo")]
    public class  DBSysRewardInfo: IExtensible
    {
        private int _id;
        /// <summary>
        /// TwosComplement on an int writes a plain varint. id = 5 becomes key byte 0x08 followed by
        /// 0x05, and id = 300 takes two value bytes. Any negative id is sign-extended to 64 bits
        /// and takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private uint _gift_time;
        /// <summary>
        /// A uint uses the same varint encoding. Because DefaultValue is 0 and IsRequired is false,
        /// a value of 0 is not written. A reader then leaves the field at its initial 0, so 0 and
        /// "never set" read back the same.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"gift_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint gift_time
        {
            get { return _gift_time; }
            set { _gift_time = value; }
        }
        private int _last_time;
        [ProtoMember(3, IsRequired = false, Name = @"last_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int last_time
        {
            get { return _last_time; }
            set { _last_time = value; }
        }
        /// <summary>
        /// Holds fields from tags this class does not declare. protobuf-net fills it while reading
        /// and writes it back out, so data carried under extra tags survives a round trip through
        /// this type.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Extensible.GetExtensionObject creates the backing object only when createIfMissing is
        /// true. For messages that carried no unknown tags, the field stays null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Record with one unsigned scalar, a list of plain ints and a list of nested DBSysRewardInfo
    /// messages. The lists are exposed read-only and filled in place.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DBSysReward")]
    public class  DBSysReward: IExtensible
    {
        private uint _del_time;
        [ProtoMember(1, IsRequired = false, Name = @"del_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint del_time
        {
            get { return _del_time; }
            set { _del_time = value; }
        }
        /// <summary>
        /// Repeated ints declared without IsPacked are written with one key per element. For
        /// example, got_id = [3, 7] becomes 0x10 0x03 0x10 0x07.
        /// </summary>
        [ProtoMember(2, Name = @"got_id", DataFormat = DataFormat.TwosComplement)]
        public List<int> got_id
        {
            // There is no setter. protobuf-net fills the list through this getter by adding items,
            // so reading into an object that already has entries appends to them rather than
            // replacing them.
            get { return _got_id; }
        }

        /// <summary>
        /// Each DBSysRewardInfo is written as its own length-delimited field with key 0x1A. List
        /// order is kept on the wire and restored on read.
        /// </summary>
        [ProtoMember(3, Name = @"reward_list", DataFormat = DataFormat.Default)]
        public List<DBSysRewardInfo> reward_list
        {
            get { return _reward_list; }
        }

        /// <summary>
        /// These lists are readonly and created in the field initializers, so the list properties
        /// are never null. That holds whether the object is built in code or by the deserializer.
        /// </summary>
        private readonly List<int> _got_id = new List<int>();
        private readonly List<DBSysRewardInfo> _reward_list= new List<DBSysRewardInfo>();
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Flat record of five optional scalars with no nested messages. The two time-named fields are
    /// unsigned; the other three are signed ints.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DBReward")]
    public class  DBReward: IExtensible
    {
        private uint _begin_time;
        [ProtoMember(1, IsRequired = false, Name = @"begin_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint begin_time
        {
            get { return _begin_time; }
            set { _begin_time = value; }
        }
        private int _get_times;
        /// <summary>
        /// Signed field: 0 is omitted entirely, while a negative value would take ten bytes on the
        /// wire.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"get_times", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int get_times
        {
            get { return _get_times; }
            set { _get_times = value; }
        }
        private uint _last_get_time;
        [ProtoMember(3, IsRequired = false, Name = @"last_get_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint last_get_time
        {
            get { return _last_get_time; }
            set { _last_get_time = value; }
        }
        private int _cost_time;
        [ProtoMember(4, IsRequired = false, Name = @"cost_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int cost_time
        {
            get { return _cost_time; }
            set { _cost_time = value; }
        }
        private int _gift_id;
        [ProtoMember(5, IsRequired = false, Name = @"gift_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int gift_id
        {
            get { return _gift_id; }
            set { _gift_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Entry of DBMissionData.base_mission_list. All four fields are ints defaulting to 0, so a
    /// newly constructed instance serializes to an empty message.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DBBaseMission")]
    public class  DBBaseMission: IExtensible
    {
        private int _mission_id;
        [ProtoMember(1, IsRequired = false, Name = @"mission_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int mission_id
        {
            get { return _mission_id; }
            set { _mission_id = value; }
        }
        private int _func_id;
        [ProtoMember(2, IsRequired = false, Name = @"func_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int func_id
        {
            get { return _func_id; }
            set { _func_id = value; }
        }
        private int _param;
        [ProtoMember(3, IsRequired = false, Name = @"param", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int param
        {
            get { return _param; }
            set { _param = value; }
        }
        private int _value;
        /// <summary>
        /// The property itself is named value. Inside its setter, the word "value" still means the
        /// implicit incoming argument, and the backing field is _value, so the assignment stores
        /// the argument as usual.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"value", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int value
        {
            get { return _value; }
            set { _value = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Entry type shared by the award_list properties of DBSpecialMission, DBVipMissionData and
    /// DBUnionUserGift.
    /// </summary>
    [Serializable, ProtoContract(Name = @"AwardInfo")]
    public class  AwardInfo: IExtensible
    {
        /// <summary>
        /// This initializer must equal the DefaultValue below. The writer omits AWARD_ITEM, and a
        /// reader that sees no tag 1 leaves the field at its initializer. If the two disagreed, an
        /// omitted AWARD_ITEM would come back as a different value after a round trip.
        /// </summary>
        private AwardType _type = AwardType.AWARD_ITEM;
        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(AwardType.AWARD_ITEM)]
        public AwardType type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _id;
        [ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _param;
        [ProtoMember(3, IsRequired = false, Name = @"param", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int param
        {
            get { return _param; }
            set { _param = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Mission record stored in the union_mission_list of DBSpecialMissionData and
    /// DBVipMissionData. It mixes scalars with a nested AwardInfo list at tag 3.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DBSpecialMission")]
    public class  DBSpecialMission: IExtensible
    {
        private int _inst_id;
        [ProtoMember(1, IsRequired = false, Name = @"inst_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int inst_id
        {
            get { return _inst_id; }
            set { _inst_id = value; }
        }
        private int _level;
        [ProtoMember(2, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// Repeated AwardInfo, each element under key 0x1A. An empty list writes nothing, so a
        /// reader cannot tell an empty list from an absent one.
        /// </summary>
        [ProtoMember(3, Name = @"award_list", DataFormat = DataFormat.Default)]
        public List<AwardInfo> award_list
        {
            get { return _award_list; }
        }

        /// <summary>
        /// begin_time is unsigned while use_time below is signed. Each is omitted when it is 0.
        /// </summary>
        private uint _begin_time;
        [ProtoMember(4, IsRequired = false, Name = @"begin_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint begin_time
        {
            get { return _begin_time; }
            set { _begin_time = value; }
        }
        private int _use_time;
        [ProtoMember(5, IsRequired = false, Name = @"use_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int use_time
        {
            get { return _use_time; }
            set { _use_time = value; }
        }
        private int _status;
        /// <summary>
        /// Omitted when 0, so a status of 0 is also what a mission reads back as when the field was
        /// never set.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        private readonly List<AwardInfo> _award_list= new List<AwardInfo>();
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// DBMissionData uses this one shape for both its single_mission and union_mission slots. A
    /// change to these tags therefore affects both slots.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DBSpecialMissionData")]
    public class  DBSpecialMissionData: IExtensible
    {
        /// <summary>
        /// Nested DBSpecialMission messages, each under key 0x0A. Reading into an existing instance
        /// appends to the current list.
        /// </summary>
        [ProtoMember(1, Name = @"union_mission_list", DataFormat = DataFormat.Default)]
        public List<DBSpecialMission> union_mission_list
        {
            get { return _union_mission_list; }
        }

        private uint _round_begin_time;
        [ProtoMember(2, IsRequired = false, Name = @"round_begin_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint round_begin_time
        {
            get { return _round_begin_time; }
            set { _round_begin_time = value; }
        }
        private int _complete_num;
        [ProtoMember(3, IsRequired = false, Name = @"complete_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int complete_num
        {
            get { return _complete_num; }
            set { _complete_num = value; }
        }
        private int _doing_mission;
        [ProtoMember(4, IsRequired = false, Name = @"doing_mission", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int doing_mission
        {
            get { return _doing_mission; }
            set { _doing_mission = value; }
        }
        private readonly List<DBSpecialMission> _union_mission_list= new List<DBSpecialMission>();
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Tags 1 to 4 repeat the names and wire types of DBSpecialMissionData, so bytes written from
    /// either class parse as the other. Read as DBSpecialMissionData, the extra tags 5 to 7 land in
    /// the extension object. Read the other way, tags 5 to 7 stay at their defaults.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DBVipMissionData")]
    public class  DBVipMissionData: IExtensible
    {
        [ProtoMember(1, Name = @"union_mission_list", DataFormat = DataFormat.Default)]
        public List<DBSpecialMission> union_mission_list
        {
            get { return _union_mission_list; }
        }

        private uint _round_begin_time;
        [ProtoMember(2, IsRequired = false, Name = @"round_begin_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint round_begin_time
        {
            get { return _round_begin_time; }
            set { _round_begin_time = value; }
        }
        private int _complete_num;
        [ProtoMember(3, IsRequired = false, Name = @"complete_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int complete_num
        {
            get { return _complete_num; }
            set { _complete_num = value; }
        }
        private int _doing_mission;
        [ProtoMember(4, IsRequired = false, Name = @"doing_mission", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int doing_mission
        {
            get { return _doing_mission; }
            set { _doing_mission = value; }
        }
        private int _vip_count;
        /// <summary>
        /// Signed count at tag 5. It is omitted when 0 and takes ten bytes if negative.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"vip_count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int vip_count
        {
            get { return _vip_count; }
            set { _vip_count = value; }
        }
        /// <summary>
        /// Tag 6 sits between scalar tags, but its backing list is declared at the bottom. Only the
        /// tag number decides where it goes on the wire.
        /// </summary>
        [ProtoMember(6, Name = @"award_list", DataFormat = DataFormat.Default)]
        public List<AwardInfo> award_list
        {
            get { return _award_list; }
        }

        private uint _score_begin_time;
        [ProtoMember(7, IsRequired = false, Name = @"score_begin_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint score_begin_time
        {
            get { return _score_begin_time; }
            set { _score_begin_time = value; }
        }
        /// <summary>
        /// Both lists are created here and never replaced, so callers modify them in place rather
        /// than assigning new ones.
        /// </summary>
        private readonly List<DBSpecialMission> _union_mission_list= new List<DBSpecialMission>();
        private readonly List<AwardInfo> _award_list= new List<AwardInfo>();
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Top-level mission record. It combines base-mission lists and id lists with three optional
    /// nested containers and a 64-bit score.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DBMissionData")]
    public class  DBMissionData: IExtensible
    {
        [ProtoMember(1, Name = @"base_mission_list", DataFormat = DataFormat.Default)]
        public List<DBBaseMission> base_mission_list
        {
            get { return _base_mission_list; }
        }

        /// <summary>
        /// Repeated plain ints under tag 2, one key (0x10) per element. Duplicate values are kept
        /// as written; nothing here removes them.
        /// </summary>
        [ProtoMember(2, Name = @"base_complete_mission", DataFormat = DataFormat.TwosComplement)]
        public List<int> base_complete_mission
        {
            get { return _base_complete_mission; }
        }

        private int _base_mission_inst;
        [ProtoMember(3, IsRequired = false, Name = @"base_mission_inst", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int base_mission_inst
        {
            get { return _base_mission_inst; }
            set { _base_mission_inst = value; }
        }
        /// <summary>
        /// Nested messages default to null, and null is not written. After a read, this stays null
        /// unless tag 4 was present, so callers must check it before use. A present but empty
        /// message (key 0x22, length 0) still creates an instance.
        /// </summary>
        private DBSpecialMissionData _single_mission = null;
        [ProtoMember(4, IsRequired = false, Name = @"single_mission", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public DBSpecialMissionData single_mission
        {
            get { return _single_mission; }
            set { _single_mission = value; }
        }
        /// <summary>
        /// Same type as single_mission but under tag 5 (key 0x2A). The two slots are independent
        /// objects with separate lists.
        /// </summary>
        private DBSpecialMissionData _union_mission = null;
        [ProtoMember(5, IsRequired = false, Name = @"union_mission", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public DBSpecialMissionData union_mission
        {
            get { return _union_mission; }
            set { _union_mission = value; }
        }
        /// <summary>
        /// Optional DBVipMissionData under tag 6. It is null unless set in code or present on the
        /// wire.
        /// </summary>
        private DBVipMissionData _vip_mission = null;
        [ProtoMember(6, IsRequired = false, Name = @"vip_mission", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public DBVipMissionData vip_mission
        {
            get { return _vip_mission; }
            set { _vip_mission = value; }
        }
        /// <summary>
        /// A ulong is written as a varint. Values up to 127 take one byte, while values at the top
        /// of the range take ten.
        /// </summary>
        private ulong _mission_score;
        [ProtoMember(7, IsRequired = false, Name = @"mission_score", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong mission_score
        {
            get { return _mission_score; }
            set { _mission_score = value; }
        }

        /// <summary>
        /// Tag 8 follows the scalar at tag 7, although its backing list is declared among the
        /// others below. Tag numbers, not source order, decide the wire layout.
        /// </summary>
        [ProtoMember(8, Name = @"base_got_mission", DataFormat = DataFormat.TwosComplement)]
        public List<int> base_got_mission
        {
            get { return _base_got_mission; }
        }

        /// <summary>
        /// All three lists start empty and are readonly, so the list getters above never return
        /// null.
        /// </summary>
        private readonly List<DBBaseMission> _base_mission_list= new List<DBBaseMission>();
        private readonly List<int> _base_complete_mission= new List<int>();
        private readonly List<int> _base_got_mission= new List<int>();
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// award_list is declared before inst but carries tag 2, against tag 1 for inst. protobuf-net
    /// writes members in tag order, so inst goes first on the wire.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DBUnionUserGift")]
    public class  DBUnionUserGift: IExtensible
    {
        [ProtoMember(2, Name = @"award_list", DataFormat = DataFormat.Default)]
        public List<AwardInfo> award_list
        {
            get { return _award_list; }
        }

        private int _inst;
        [ProtoMember(1, IsRequired = false, Name = @"inst", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int inst
        {
            get { return _inst; }
            set { _inst = value; }
        }
        private int _clear_flag;
        /// <summary>
        /// clear_flag is stored as a plain int defaulting to 0. Any nonzero value, including a
        /// negative one, is written out.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"clear_flag", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int clear_flag
        {
            get { return _clear_flag; }
            set { _clear_flag = value; }
        }
        private int _type;
        /// <summary>
        /// This type is an int here, unlike the AwardType field of AwardInfo.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private readonly List<AwardInfo> _award_list= new List<AwardInfo>();
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Per-user union state: three lists of ints plus several scalar counters and a start time.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DBUnionUserData")]
    public class  DBUnionUserData: IExtensible
    {
        private int _union_id;
        [ProtoMember(1, IsRequired = false, Name = @"union_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int union_id
        {
            get { return _union_id; }
            set { _union_id = value; }
        }
        private int _union_score;
        [ProtoMember(2, IsRequired = false, Name = @"union_score", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int union_score
        {
            get { return _union_score; }
            set { _union_score = value; }
        }
        /// <summary>
        /// Repeated ints under tag 3, written unpacked with one key per element. On read, values
        /// are appended to whatever the list already holds.
        /// </summary>
        [ProtoMember(3, Name = @"union_gift", DataFormat = DataFormat.TwosComplement)]
        public List<int> union_gift
        {
            get { return _union_gift; }
        }

        private int _gift_clear_time;
        [ProtoMember(4, IsRequired = false, Name = @"gift_clear_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int gift_clear_time
        {
            get { return _gift_clear_time; }
            set { _gift_clear_time = value; }
        }
        /// <summary>
        /// Tags 5 and 6 are separate lists of ints. Nothing in this class links their contents or
        /// keeps one value out of both.
        /// </summary>
        [ProtoMember(5, Name = @"join_union", DataFormat = DataFormat.TwosComplement)]
        public List<int> join_union
        {
            get { return _join_union; }
        }

        [ProtoMember(6, Name = @"invite_union", DataFormat = DataFormat.TwosComplement)]
        public List<int> invite_union
        {
            get { return _invite_union; }
        }

        private int _help_union_score;
        [ProtoMember(7, IsRequired = false, Name = @"help_union_score", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int help_union_score
        {
            get { return _help_union_score; }
            set { _help_union_score = value; }
        }
        /// <summary>
        /// Unsigned, unlike the int gift_clear_time at tag 4. Each is omitted on the wire when 0.
        /// </summary>
        private uint _help_begin_time;
        [ProtoMember(8, IsRequired = false, Name = @"help_begin_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint help_begin_time
        {
            get { return _help_begin_time; }
            set { _help_begin_time = value; }
        }
        private int _speak_num;
        [ProtoMember(9, IsRequired = false, Name = @"speak_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int speak_num
        {
            get { return _speak_num; }
            set { _speak_num = value; }
        }
        private readonly List<int> _union_gift= new List<int>();
        private readonly List<int> _join_union= new List<int>();
        private readonly List<int> _invite_union= new List<int>();
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Per-member record that pairs scalar counters with a nested list of DBUserEventInfo messages.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DBUnionUser")]
    public class  DBUnionUser: IExtensible
    {
        private int _user_id;
        [ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }
        /// <summary>
        /// 64-bit unsigned score written as a varint of one to ten bytes. Other score-named fields
        /// in this class are 32-bit signed.
        /// </summary>
        private ulong _score;
        [ProtoMember(2, IsRequired = false, Name = @"score", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong score
        {
            get { return _score; }
            set { _score = value; }
        }
        private int _user_level;
        [ProtoMember(3, IsRequired = false, Name = @"user_level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int user_level
        {
            get { return _user_level; }
            set { _user_level = value; }
        }
        /// <summary>
        /// used_union_score at tag 4 and got_union_score at tag 6 are stored independently. This
        /// class does not derive either one from the other.
        /// </summary>
        private int _used_union_score;
        [ProtoMember(4, IsRequired = false, Name = @"used_union_score", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int used_union_score
        {
            get { return _used_union_score; }
            set { _used_union_score = value; }
        }
        private int _kill_num;
        [ProtoMember(5, IsRequired = false, Name = @"kill_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int kill_num
        {
            get { return _kill_num; }
            set { _kill_num = value; }
        }
        private int _got_union_score;
        [ProtoMember(6, IsRequired = false, Name = @"got_union_score", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int got_union_score
        {
            get { return _got_union_score; }
            set { _got_union_score = value; }
        }
        /// <summary>
        /// Each event is a nested message under key 0x3A. Reading into an existing instance appends
        /// events rather than replacing them.
        /// </summary>
        [ProtoMember(7, Name = @"event_info", DataFormat = DataFormat.Default)]
        public List<DBUserEventInfo> event_info
        {
            get { return _event_info; }
        }

        private readonly List<DBUserEventInfo> _event_info= new List<DBUserEventInfo>();
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Small flat record of an instance id, an unsigned creation time and a type code, each omitted
    /// when 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DBUnionGift")]
    public class  DBUnionGift: IExtensible
    {
        private int _inst_id;
        [ProtoMember(1, IsRequired = false, Name = @"inst_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int inst_id
        {
            get { return _inst_id; }
            set { _inst_id = value; }
        }
        private uint _create_time;
        [ProtoMember(2, IsRequired = false, Name = @"create_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint create_time
        {
            get { return _create_time; }
            set { _create_time = value; }
        }
        private int _type;
        [ProtoMember(3, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs an optional nested DBItemInfo with a list of requesting ids.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DBUnionStoreInfo")]
    public class  DBUnionStoreInfo: IExtensible
    {
        /// <summary>
        /// Defaults to null and is written only when set. After a read, it is non-null only if tag
        /// 1 was present.
        /// </summary>
        private DBItemInfo _item_info = null;
        [ProtoMember(1, IsRequired = false, Name = @"item_info", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public DBItemInfo item_info
        {
            get { return _item_info; }
            set { _item_info = value; }
        }
        /// <summary>
        /// Repeated ints under tag 2, one key (0x10) per element. Duplicate ids are stored as
        /// given.
        /// </summary>
        [ProtoMember(2, Name = @"request_uin_list", DataFormat = DataFormat.TwosComplement)]
        public List<int> request_uin_list
        {
            get { return _request_uin_list; }
        }

        /// <summary>
        /// Created once and readonly, so request_uin_list is always a usable list, even when
        /// nothing was read for tag 2.
        /// </summary>
        private readonly List<int> _request_uin_list= new List<int>();
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

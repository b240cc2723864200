/*
 * Defines protobuf-net message contracts for stored game state: a hero change record, radar
 * entries and their container, payment records and their container, and the top-level DBStore that
 * gathers many per-feature sub-messages under tags 1 to 26. Each class pairs private backing
 * fields with public properties whose ProtoMember attribute fixes the wire tag, name and integer
 * encoding. DBStore reaches DBRadar and DBPay through its db_radar and pay properties, and those
 * hold DBRadarInfo and PayInfo values. Repeated fields are get-only lists created with the object,
 * and every class implements IExtensible so unknown wire fields are kept in a per-instance
 * extension object.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace data
{
    /// <summary>
    /// Carries a hero's level, experience, energy figures, capacity, power and buffs as one
    /// message; with IsRequired false and a DefaultValue of zero, protobuf-net leaves out any
    /// scalar still equal to zero, so an all-zero instance with an empty buf_list and no extension
    /// data serializes to zero bytes.
    /// </summary>
    [ProtoContract(Name = "HeroChangeInfo")]
    [Serializable]
    public class HeroChangeInfo : IExtensible
    {
        /// <summary>
        /// Backing fields start at zero, matching each property's DefaultValue, so a new instance
        /// needs no explicit setup to serialize as empty.
        /// </summary>
        private int _hero_level;
        private int _hero_exp;
        private int _hero_energy;
        private int _hero_energy_recover;
        private int _hero_energy_max;
        /// <summary>
        /// Created once and never replaced, so buf_list is never null; protobuf-net fills repeated
        /// fields by adding to the existing list, which means deserializing into an instance that
        /// already holds entries appends rather than replaces.
        /// </summary>
        private readonly List<BufStatusInfo> _buf_list = new List<BufStatusInfo>();
        private uint _energy_charge_time;
        private int _hero_cap;
        private ulong _hero_power;
        /// <summary>
        /// Lazily allocated storage for fields whose tags this contract does not declare, so they
        /// survive a read-then-write round trip; it stays null until protobuf-net or a caller asks
        /// for it with createIfMissing set.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Delegates to Extensible.GetExtensionObject, which creates the backing extension only
        /// when createIfMissing is true and otherwise may return null; the other classes here
        /// repeat the same pattern with their own field.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// TwosComplement writes the int as a plain varint: a level of 5 becomes key byte 0x08,
        /// from (1 &lt;&lt; 3) | 0, followed by 0x05, while a negative value is sign-extended and
        /// takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "hero_level", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int hero_level
        {
            get { return _hero_level; }
            set { _hero_level = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "hero_exp", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int hero_exp
        {
            get { return _hero_exp; }
            set { _hero_exp = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = "hero_energy", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int hero_energy
        {
            get { return _hero_energy; }
            set { _hero_energy = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = "hero_energy_recover", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int hero_energy_recover
        {
            get { return _hero_energy_recover; }
            set { _hero_energy_recover = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = "hero_energy_max", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int hero_energy_max
        {
            get { return _hero_energy_max; }
            set { _hero_energy_max = value; }
        }

        /// <summary>
        /// No IsRequired or DefaultValue here: each BufStatusInfo is written as its own
        /// length-delimited entry under key byte 50, from (6 &lt;&lt; 3) | 2, and an empty list
        /// writes nothing.
        /// </summary>
        [ProtoMember(6, Name = "buf_list", DataFormat = DataFormat.Default)]
        public List<BufStatusInfo> buf_list
        {
            get { return _buf_list; }
        }

        /// <summary>
        /// An unsigned 32-bit value, so the varint never needs the ten-byte sign extension that
        /// negative ints cause; values up to 127 fit in one byte after the key.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = "energy_charge_time", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0L)]
        public uint energy_charge_time
        {
            get { return _energy_charge_time; }
            set { _energy_charge_time = value; }
        }

        [ProtoMember(8, IsRequired = false, Name = "hero_cap", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int hero_cap
        {
            get { return _hero_cap; }
            set { _hero_cap = value; }
        }

        /// <summary>
        /// A 64-bit unsigned value under key byte 72, from (9 &lt;&lt; 3) | 0; large values take up
        /// to ten varint bytes, and zero is omitted like the other scalars.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = "hero_power", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0ul)]
        public ulong hero_power
        {
            get { return _hero_power; }
            set { _hero_power = value; }
        }
    }

    /// <summary>
    /// One radar entry: an instance id, a type, a parameter, a uin value, an army instance id and
    /// an optional nested ProgressInfo.
    /// </summary>
    [ProtoContract(Name = "DBRadarInfo")]
    [Serializable]
    public class DBRadarInfo : IExtensible
    {
        private int _inst_id;
        private int _type;
        private int _param;
        private int _uin;
        private int _army_inst_id;
        /// <summary>
        /// Null until set or read from the wire; because of DefaultValue(null) on its property a
        /// null progress_info is simply not written, so readers of a deserialized entry must check
        /// for null before use.
        /// </summary>
        private ProgressInfo _progress_info;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [ProtoMember(1, IsRequired = false, Name = "inst_id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int inst_id
        {
            get { return _inst_id; }
            set { _inst_id = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "type", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = "param", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int param
        {
            get { return _param; }
            set { _param = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = "uin", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int uin
        {
            get { return _uin; }
            set { _uin = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = "army_inst_id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int army_inst_id
        {
            get { return _army_inst_id; }
            set { _army_inst_id = value; }
        }

        [ProtoMember(6, IsRequired = false, Name = "progress_info", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProgressInfo progress_info
        {
            get { return _progress_info; }
            set { _progress_info = value; }
        }
    }

    /// <summary>
    /// Container for radar entries plus a base_inst value; DBStore holds it under tag 19.
    /// </summary>
    [ProtoContract(Name = "DBRadar")]
    [Serializable]
    public class DBRadar : IExtensible
    {
        private int _base_inst;
        /// <summary>
        /// Spelled rader_list in both field and wire name; the binary encoding depends only on tag
        /// 1, not on this name.
        /// </summary>
        private readonly List<DBRadarInfo> _rader_list = new List<DBRadarInfo>();
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// The list takes tag 1 and base_inst tag 2 even though base_inst's field is declared
        /// first; protobuf-net writes members in tag order, so the wire layout follows the
        /// attribute numbers, not declaration order.
        /// </summary>
        [ProtoMember(1, Name = "rader_list", DataFormat = DataFormat.Default)]
        public List<DBRadarInfo> rader_list
        {
            get { return _rader_list; }
        }

        [ProtoMember(2, IsRequired = false, Name = "base_inst", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int base_inst
        {
            get { return _base_inst; }
            set { _base_inst = value; }
        }
    }

    /// <summary>
    /// One payment record: an order serial string, a product id, a creation time as an unsigned
    /// 32-bit value, and a pay type.
    /// </summary>
    [ProtoContract(Name = "PayInfo")]
    [Serializable]
    public class PayInfo : IExtensible
    {
        /// <summary>
        /// Starts as the empty string, matching the DefaultValue on orderserial, so a fresh PayInfo
        /// writes no field 1; assigning null also leaves the field off the wire.
        /// </summary>
        private string _orderserial = "";
        private int _product_id;
        private uint _create_time;
        private int _pay_type;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// DataFormat.Default for a string means UTF-8 bytes behind a length prefix, under key byte
        /// 10 from (1 &lt;&lt; 3) | 2.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "orderserial", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string orderserial
        {
            get { return _orderserial; }
            set { _orderserial = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "product_id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int product_id
        {
            get { return _product_id; }
            set { _product_id = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = "create_time", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0L)]
        public uint create_time
        {
            get { return _create_time; }
            set { _create_time = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = "pay_type", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int pay_type
        {
            get { return _pay_type; }
            set { _pay_type = value; }
        }
    }

    /// <summary>
    /// Payment state: one optional PayInfo per store channel, a list of product ids, normal and
    /// activity point and level counters with an activity id, and a list of product levels.
    /// </summary>
    [ProtoContract(Name = "DBPay")]
    [Serializable]
    public class DBPay : IExtensible
    {
        /// <summary>
        /// Despite the _list suffix, each of these two fields holds a single PayInfo reference, not
        /// a collection; a repeated occurrence of tag 1 or 2 on the wire is merged into the same
        /// object by protobuf-net rather than added.
        /// </summary>
        private PayInfo _ios_pay_info_list;
        private PayInfo _google_pay_info_list;
        /// <summary>
        /// product_id and product_level are independent lists of ints; nothing in this class ties
        /// their lengths or positions together.
        /// </summary>
        private readonly List<int> _product_id = new List<int>();
        private int _normal_points;
        private int _normal_level;
        private int _act_id;
        private int _act_points;
        private int _act_level;
        private readonly List<int> _product_level = new List<int>();
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [ProtoMember(1, IsRequired = false, Name = "ios_pay_info_list", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PayInfo ios_pay_info_list
        {
            get { return _ios_pay_info_list; }
            set { _ios_pay_info_list = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "google_pay_info_list", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PayInfo google_pay_info_list
        {
            get { return _google_pay_info_list; }
            set { _google_pay_info_list = value; }
        }

        /// <summary>
        /// Written unpacked, since IsPacked is not set: ids 1, 2 and 3 produce three separate
        /// entries, 0x18 0x01 0x18 0x02 0x18 0x03, with 0x18 from (3 &lt;&lt; 3) | 0.
        /// </summary>
        [ProtoMember(3, Name = "product_id", DataFormat = DataFormat.TwosComplement)]
        public List<int> product_id
        {
            get { return _product_id; }
        }

        [ProtoMember(4, IsRequired = false, Name = "normal_points", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int normal_points
        {
            get { return _normal_points; }
            set { _normal_points = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = "normal_level", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int normal_level
        {
            get { return _normal_level; }
            set { _normal_level = value; }
        }

        [ProtoMember(6, IsRequired = false, Name = "act_id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int act_id
        {
            get { return _act_id; }
            set { _act_id = value; }
        }

        [ProtoMember(7, IsRequired = false, Name = "act_points", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int act_points
        {
            get { return _act_points; }
            set { _act_points = value; }
        }

        [ProtoMember(8, IsRequired = false, Name = "act_level", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int act_level
        {
            get { return _act_level; }
            set { _act_level = value; }
        }

        /// <summary>
        /// Same unpacked layout as product_id, with key byte 0x48, from (9 &lt;&lt; 3) | 0, before
        /// each element.
        /// </summary>
        [ProtoMember(9, Name = "product_level", DataFormat = DataFormat.TwosComplement)]
        public List<int> product_level
        {
            get { return _product_level; }
        }
    }

    /// <summary>
    /// Top-level stored record holding every per-feature sub-message as an optional reference; each
    /// starts null and stays null after deserialization if its tag was absent, so callers reach
    /// into a section only after checking it.
    /// </summary>
    [ProtoContract(Name = "DBStore")]
    [Serializable]
    public class DBStore : IExtensible
    {
        /// <summary>
        /// Tags 1 to 15 fit a one-byte key with the length-delimited wire type, e.g. base_info is
        /// 0x0A from (1 &lt;&lt; 3) | 2, while tags 16 to 26 below need a two-byte key.
        /// </summary>
        private DBBaseInfo _base_info;
        private DBItemPack _pack_info;
        private DBArmyDesc _army_info;
        private DBBuilding _building_info;
        private DBProgress _progress_info;
        private DBVipInfo _vip_info;
        private DBReward _reward_info;
        private DBMissionData _mission_info;
        private DBDefenceInfo _defence_info;
        private DBUnionUserData _union_user_info;
        private DBFriendArmy _friend_army;
        private ForgeInfo _forge_info;
        private DBHeroInfo _hero_info;
        private DBHeroCount _hero_count;
        private DBPrison _prision;
        private DBSuperWeaponInfo _super_weapon_info;
        /// <summary>
        /// Shares the DBDefenceInfo type with _defence_info but is a separate reference serialized
        /// under tag 17, so the two sections are read and written independently.
        /// </summary>
        private DBDefenceInfo _tactics_missile;
        private DBMail _db_mail;
        private DBRadar _db_radar;
        private BuffInfo _buff_info;
        private GameEventInfo _event_info;
        private DBPay _pay;
        private BankInfo _bank_info;
        private DBSysReward _sys_reward;
        private DBBookmarkInfo _bookmark_info;
        private MonsterBossInfo _monster_boss_info;
        /// <summary>
        /// Keeps tags the DBStore contract does not declare, so a store carrying extra sections
        /// keeps them when read and written back through this class.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Each sub-message is written as a nested length-delimited block; a null value writes
        /// nothing at all, as the DefaultValue(null) attribute also records.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "base_info", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBBaseInfo base_info
        {
            get { return _base_info; }
            set { _base_info = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "pack_info", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBItemPack pack_info
        {
            get { return _pack_info; }
            set { _pack_info = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = "army_info", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBArmyDesc army_info
        {
            get { return _army_info; }
            set { _army_info = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = "building_info", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBBuilding building_info
        {
            get { return _building_info; }
            set { _building_info = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = "progress_info", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBProgress progress_info
        {
            get { return _progress_info; }
            set { _progress_info = value; }
        }

        [ProtoMember(6, IsRequired = false, Name = "vip_info", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBVipInfo vip_info
        {
            get { return _vip_info; }
            set { _vip_info = value; }
        }

        [ProtoMember(7, IsRequired = false, Name = "reward_info", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBReward reward_info
        {
            get { return _reward_info; }
            set { _reward_info = value; }
        }

        [ProtoMember(8, IsRequired = false, Name = "mission_info", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBMissionData mission_info
        {
            get { return _mission_info; }
            set { _mission_info = value; }
        }

        [ProtoMember(9, IsRequired = false, Name = "defence_info", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBDefenceInfo defence_info
        {
            get { return _defence_info; }
            set { _defence_info = value; }
        }

        [ProtoMember(10, IsRequired = false, Name = "union_user_info", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBUnionUserData union_user_info
        {
            get { return _union_user_info; }
            set { _union_user_info = value; }
        }

        [ProtoMember(11, IsRequired = false, Name = "friend_army", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBFriendArmy friend_army
        {
            get { return _friend_army; }
            set { _friend_army = value; }
        }

        [ProtoMember(12, IsRequired = false, Name = "forge_info", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ForgeInfo forge_info
        {
            get { return _forge_info; }
            set { _forge_info = value; }
        }

        [ProtoMember(13, IsRequired = false, Name = "hero_info", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBHeroInfo hero_info
        {
            get { return _hero_info; }
            set { _hero_info = value; }
        }

        [ProtoMember(14, IsRequired = false, Name = "hero_count", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBHeroCount hero_count
        {
            get { return _hero_count; }
            set { _hero_count = value; }
        }

        /// <summary>
        /// Wire and property name are both prision as spelled; the binary format matches on tag 15
        /// only.
        /// </summary>
        [ProtoMember(15, IsRequired = false, Name = "prision", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBPrison prision
        {
            get { return _prision; }
            set { _prision = value; }
        }

        [ProtoMember(16, IsRequired = false, Name = "super_weapon_info", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBSuperWeaponInfo super_weapon_info
        {
            get { return _super_weapon_info; }
            set { _super_weapon_info = value; }
        }

        [ProtoMember(17, IsRequired = false, Name = "tactics_missile", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBDefenceInfo tactics_missile
        {
            get { return _tactics_missile; }
            set { _tactics_missile = value; }
        }

        [ProtoMember(18, IsRequired = false, Name = "db_mail", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBMail db_mail
        {
            get { return _db_mail; }
            set { _db_mail = value; }
        }

        /// <summary>
        /// Holds the DBRadar container declared above, whose rader_list in turn holds the
        /// DBRadarInfo entries.
        /// </summary>
        [ProtoMember(19, IsRequired = false, Name = "db_radar", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBRadar db_radar
        {
            get { return _db_radar; }
            set { _db_radar = value; }
        }

        [ProtoMember(20, IsRequired = false, Name = "buff_info", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BuffInfo buff_info
        {
            get { return _buff_info; }
            set { _buff_info = value; }
        }

        [ProtoMember(21, IsRequired = false, Name = "event_info", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameEventInfo event_info
        {
            get { return _event_info; }
            set { _event_info = value; }
        }

        /// <summary>
        /// Holds the DBPay declared above; its two PayInfo references may each be null
        /// independently of this one.
        /// </summary>
        [ProtoMember(22, IsRequired = false, Name = "pay", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBPay pay
        {
            get { return _pay; }
            set { _pay = value; }
        }

        [ProtoMember(23, IsRequired = false, Name = "bank_info", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BankInfo bank_info
        {
            get { return _bank_info; }
            set { _bank_info = value; }
        }

        [ProtoMember(24, IsRequired = false, Name = "sys_reward", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBSysReward sys_reward
        {
            get { return _sys_reward; }
            set { _sys_reward = value; }
        }

        [ProtoMember(25, IsRequired = false, Name = "bookmark_info", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBBookmarkInfo bookmark_info
        {
            get { return _bookmark_info; }
            set { _bookmark_info = value; }
        }

        /// <summary>
        /// Highest tag in this contract: key (26 &lt;&lt; 3) | 2 = 210, which exceeds 127 and so
        /// encodes as the two varint bytes 0xD2 0x01.
        /// </summary>
        [ProtoMember(26, IsRequired = false, Name = "monster_boss_info", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MonsterBossInfo monster_boss_info
        {
            get { return _monster_boss_info; }
            set { _monster_boss_info = value; }
        }
    }
}

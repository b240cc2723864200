/*
 * Declares protobuf-net message contracts for hero, equipment, prison and counter records. Each
 * class pairs a private backing field with a public get/set property tagged by ProtoMember, so the
 * serializer reads and writes the value by tag number. Nesting is the only link between the
 * classes: DBPrison holds a repeated list of DBPrisonInfo, and DBHeroInfo holds repeated
 * DBHeroEquipItem and ReaeachClassInfo entries plus an optional Position message, so serializing
 * the outer object walks into the inner ones. No class holds logic or shared state. Through
 * IExtensible, each class can keep fields read under tags it does not declare.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace data
{
    
    /// <summary>
    /// Element type of DBHeroInfo.equip_list_ under tag 10, where each item is written as its own
    /// length-delimited sub-message. For example, an item with only pos = 3 set encodes its body as
    /// the two bytes 0x08 0x03: the key for tag 1 with wire type varint, then the value 3.
    /// </summary>
    [Serializable, ProtoContract(Name=@"DBHeroEquipItem")]
    public class DBHeroEquipItem : IExtensible
    {
        /// <summary>
        /// Starts at 0. Because the property is not required and declares DefaultValue(0), a 0 is
        /// left off the wire, and a missing tag 1 leaves 0 after reading. A stored 0 therefore
        /// cannot be told apart from a field that was never sent, and the same holds for every
        /// scalar field in this file.
        /// </summary>
        private int _pos;
        /// <summary>
        /// TwosComplement writes a plain varint: 300 becomes 0xAC 0x02, while any negative int is
        /// sign-extended to 64 bits and always costs ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        /// <summary>
        /// Unsigned, so the varint carries 0 to 4294967295 with no sign extension. The wire carries
        /// only tag 2, not the name, so renaming the property keeps stored data readable, but
        /// changing the tag number does not.
        /// </summary>
        private uint _equit_time;
        [ProtoMember(2, IsRequired = false, Name=@"equit_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint equit_time
        {
            get { return _equit_time; }
            set { _equit_time = value; }
        }
        private int _art_tab;
        [ProtoMember(3, IsRequired = false, Name=@"art_tab", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int art_tab
        {
            get { return _art_tab; }
            set { _art_tab = value; }
        }
        private int _type;
        [ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Tag 5 here; HeroEquipSimple stores its id on tag 2, so the two equipment shapes are not
        /// byte-compatible.
        /// </summary>
        private int _id;
        [ProtoMember(5, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Holds fields read under tags this class does not declare. It stays null until
        /// Extensible.GetExtensionObject is asked to create it with createIfMissing true.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Explicit interface method, reachable only through an IExtensible reference. It passes
        /// the field by ref so the helper can create and store the extension object in place on
        /// first need.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One element of DBPrison.hero_list_. Several names repeat in DBHeroInfo under other tags:
    /// hero_level is tag 4 here and 8 there, hero_name 5 and 9, status_last_time 8 and 17. Copying
    /// data between the two types has to go property by property, because bytes written for one are
    /// not read the same way as the other.
    /// </summary>
    [Serializable, ProtoContract(Name=@"DBPrisonInfo")]
    public class DBPrisonInfo : IExtensible
    {
        private int _hero_id;
        [ProtoMember(1, IsRequired = false, Name=@"hero_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int hero_id
        {
            get { return _hero_id; }
            set { _hero_id = value; }
        }
        /// <summary>
        /// Signed int, while equit_time and status_time elsewhere in this file are uint. A uint
        /// above 2147483647 does not fit here without an explicit conversion.
        /// </summary>
        private int _release_time;
        [ProtoMember(2, IsRequired = false, Name=@"release_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int release_time
        {
            get { return _release_time; }
            set { _release_time = value; }
        }
        /// <summary>
        /// user is an int on tag 3 and user_name a string on tag 6; nothing in this class keeps the
        /// two consistent with each other.
        /// </summary>
        private int _user;
        [ProtoMember(3, IsRequired = false, Name=@"user", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int user
        {
            get { return _user; }
            set { _user = value; }
        }
        private int _hero_level;
        [ProtoMember(4, IsRequired = false, Name=@"hero_level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int hero_level
        {
            get { return _hero_level; }
            set { _hero_level = value; }
        }
        /// <summary>
        /// Starts as string.Empty, which matches DefaultValue(""), so an empty name is omitted and
        /// an absent tag 5 leaves the empty string after reading. Strings are written
        /// length-delimited as UTF-8, here under key byte 0x2A, which is (5 &lt;&lt; 3) | 2.
        /// </summary>
        private string _hero_name = string.Empty;
        [ProtoMember(5, IsRequired = false, Name=@"hero_name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string hero_name
        {
            get { return _hero_name; }
            set { _hero_name = value; }
        }
        private string _user_name = string.Empty;
        [ProtoMember(6, IsRequired = false, Name=@"user_name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string user_name
        {
            get { return _user_name; }
            set { _user_name = value; }
        }
        /// <summary>
        /// A string, not a number, so it travels as length-prefixed UTF-8 under key byte 0x3A for
        /// tag 7, and numeric comparisons need an explicit parse.
        /// </summary>
        private string _army_index = string.Empty;
        [ProtoMember(7, IsRequired = false, Name=@"army_index", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string army_index
        {
            get { return _army_index; }
            set { _army_index = value; }
        }
        private int _status_last_time;
        [ProtoMember(8, IsRequired = false, Name=@"status_last_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status_last_time
        {
            get { return _status_last_time; }
            set { _status_last_time = value; }
        }
        /// <summary>
        /// Shares its name with DBHeroEquipItem.type but is a separate field of a different
        /// message; both default to 0 and are omitted when 0.
        /// </summary>
        private int _type;
        [ProtoMember(9, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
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
    /// Container for a list of DBPrisonInfo entries plus three scalar fields. protobuf-net writes
    /// fields in tag order, so the list entries, each under tag 1, come before buff_end_time,
    /// up_percent and level.
    /// </summary>
    [Serializable, ProtoContract(Name=@"DBPrison")]
    public class DBPrison : IExtensible
    {
        /// <summary>
        /// Readonly with no setter, so protobuf-net fills it by calling Add on this same list.
        /// Reading into a fresh instance yields the entries in wire order, but merging into an
        /// instance that already has entries appends to them and can leave duplicates. An empty
        /// list writes nothing.
        /// </summary>
        private readonly List<DBPrisonInfo> _hero_list_ = new List<DBPrisonInfo>();
        /// <summary>
        /// A repeated field has no default value. Each DBPrisonInfo is written under key 0x0A
        /// followed by its byte length, since message elements cannot be packed.
        /// </summary>
        [ProtoMember(1, Name=@"hero_list_", DataFormat = DataFormat.Default)]
        public List<DBPrisonInfo> hero_list_
        {
            get { return _hero_list_; }
        }
  
        /// <summary>
        /// Unsigned varint like equit_time; 0 is omitted and is also what a reader sees when the
        /// tag is absent.
        /// </summary>
        private uint _buff_end_time;
        [ProtoMember(2, IsRequired = false, Name=@"buff_end_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint buff_end_time
        {
            get { return _buff_end_time; }
            set { _buff_end_time = value; }
        }
        /// <summary>
        /// Signed int with no range check in the setter; a negative value is accepted and costs ten
        /// bytes on the wire.
        /// </summary>
        private int _up_percent;
        [ProtoMember(3, IsRequired = false, Name=@"up_percent", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int up_percent
        {
            get { return _up_percent; }
            set { _up_percent = value; }
        }
        private int _level;
        [ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Largest record in this file, with 19 tags: two repeated child lists (tags 3 and 10), one
    /// optional child message (tag 16), and 16 scalar or string fields.
    /// </summary>
    [Serializable, ProtoContract(Name=@"DBHeroInfo")]
    public class DBHeroInfo : IExtensible
    {
        private int _hero_id;
        [ProtoMember(1, IsRequired = false, Name=@"hero_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int hero_id
        {
            get { return _hero_id; }
            set { _hero_id = value; }
        }
        private int _hero_exp;
        [ProtoMember(2, IsRequired = false, Name=@"hero_exp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int hero_exp
        {
            get { return _hero_exp; }
            set { _hero_exp = value; }
        }
        /// <summary>
        /// Filled by Add onto this readonly list, as with DBPrison.hero_list_, so deserializing
        /// into a reused object appends to its entries rather than replacing them.
        /// </summary>
        private readonly List<ReaeachClassInfo> _id_list = new List<ReaeachClassInfo>();
        [ProtoMember(3, Name=@"id_list", DataFormat = DataFormat.Default)]
        public List<ReaeachClassInfo> id_list
        {
            get { return _id_list; }
        }
  
        /// <summary>
        /// The setters do not tie fight_use_skill to fight_total_skill, or work_use_skill to
        /// work_total_skill; any int is accepted, including a used value larger than its total.
        /// </summary>
        private int _fight_use_skill;
        [ProtoMember(4, IsRequired = false, Name=@"fight_use_skill", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int fight_use_skill
        {
            get { return _fight_use_skill; }
            set { _fight_use_skill = value; }
        }
        private int _fight_total_skill;
        [ProtoMember(5, IsRequired = false, Name=@"fight_total_skill", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int fight_total_skill
        {
            get { return _fight_total_skill; }
            set { _fight_total_skill = value; }
        }
        private int _work_use_skill;
        [ProtoMember(6, IsRequired = false, Name=@"work_use_skill", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int work_use_skill
        {
            get { return _work_use_skill; }
            set { _work_use_skill = value; }
        }
        private int _work_total_skill;
        [ProtoMember(7, IsRequired = false, Name=@"work_total_skill", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int work_total_skill
        {
            get { return _work_total_skill; }
            set { _work_total_skill = value; }
        }
        private int _hero_level;
        [ProtoMember(8, IsRequired = false, Name=@"hero_level", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int hero_level
        {
            get { return _hero_level; }
            set { _hero_level = value; }
        }
        private string _hero_name = string.Empty;
        [ProtoMember(9, IsRequired = false, Name=@"hero_name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string hero_name
        {
            get { return _hero_name; }
            set { _hero_name = value; }
        }
        /// <summary>
        /// The list is not keyed by DBHeroEquipItem.pos, so two entries with the same pos can both
        /// be stored and both survive a round trip; callers looking up a slot must decide which
        /// entry wins.
        /// </summary>
        private readonly List<DBHeroEquipItem> _equip_list_ = new List<DBHeroEquipItem>();
        [ProtoMember(10, Name=@"equip_list_", DataFormat = DataFormat.Default)]
        public List<DBHeroEquipItem> equip_list_
        {
            get { return _equip_list_; }
        }
  
        private int _energy;
        [ProtoMember(11, IsRequired = false, Name=@"energy", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int energy
        {
            get { return _energy; }
            set { _energy = value; }
        }
        /// <summary>
        /// Unsigned, so a value below 0 cannot be stored; assigning a negative int needs an
        /// explicit cast and wraps, for example (uint)(-1) is 4294967295.
        /// </summary>
        private uint _charge_energy_time;
        [ProtoMember(12, IsRequired = false, Name=@"charge_energy_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint charge_energy_time
        {
            get { return _charge_energy_time; }
            set { _charge_energy_time = value; }
        }
        private int _status;
        [ProtoMember(13, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// status_time is uint while status_last_time in this class is int, so C# arithmetic mixing
        /// the two promotes to long. For example, 10u - 20 yields -10 as a long.
        /// </summary>
        private uint _status_time;
        [ProtoMember(14, IsRequired = false, Name=@"status_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint status_time
        {
            get { return _status_time; }
            set { _status_time = value; }
        }
        /// <summary>
        /// ulong varint holding up to 18446744073709551615. Values below 128 take one byte, and the
        /// largest take ten.
        /// </summary>
        private ulong _hero_power;
        [ProtoMember(15, IsRequired = false, Name=@"hero_power", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong hero_power
        {
            get { return _hero_power; }
            set { _hero_power = value; }
        }
        /// <summary>
        /// Reference to a Position message, null until set. With DefaultValue(null), a null is
        /// simply not written, and reading a record without tag 16 leaves it null, so callers must
        /// check before dereferencing.
        /// </summary>
        private Position _prision_pos;
        [ProtoMember(16, IsRequired = false, Name=@"prision_pos", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Position prision_pos
        {
            get { return _prision_pos; }
            set { _prision_pos = value; }
        }
        private int _status_last_time;
        [ProtoMember(17, IsRequired = false, Name=@"status_last_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status_last_time
        {
            get { return _status_last_time; }
            set { _status_last_time = value; }
        }
        private int _prison_user;
        [ProtoMember(18, IsRequired = false, Name=@"prison_user", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int prison_user
        {
            get { return _prison_user; }
            set { _prison_user = value; }
        }
        /// <summary>
        /// Also present in DBHeroCount under tag 16. The two are independent fields, and nothing
        /// here keeps them in step.
        /// </summary>
        private int _kill_hero_num;
        [ProtoMember(19, IsRequired = false, Name=@"kill_hero_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int kill_hero_num
        {
            get { return _kill_hero_num; }
            set { _kill_hero_num = value; }
        }
        /// <summary>
        /// Extension store for unknown tags in DBHeroInfo, created only on demand like the one in
        /// DBHeroEquipItem.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Flat block of 34 int counters, tags 1 to 34 in declaration order, each defaulting to 0. A
    /// fresh instance therefore serializes to zero bytes, and only non-zero counters take space.
    /// </summary>
    [Serializable, ProtoContract(Name=@"DBHeroCount")]
    public class DBHeroCount : IExtensible
    {
        private int _win_count;
        [ProtoMember(1, IsRequired = false, Name=@"win_count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int win_count
        {
            get { return _win_count; }
            set { _win_count = value; }
        }
        private int _lose_count;
        [ProtoMember(2, IsRequired = false, Name=@"lose_count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int lose_count
        {
            get { return _lose_count; }
            set { _lose_count = value; }
        }
        private int _attack_win_count;
        [ProtoMember(3, IsRequired = false, Name=@"attack_win_count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int attack_win_count
        {
            get { return _attack_win_count; }
            set { _attack_win_count = value; }
        }
        private int _attack_lose_count;
        [ProtoMember(4, IsRequired = false, Name=@"attack_lose_count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int attack_lose_count
        {
            get { return _attack_lose_count; }
            set { _attack_lose_count = value; }
        }
        private int _defence_win_count;
        [ProtoMember(5, IsRequired = false, Name=@"defence_win_count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int defence_win_count
        {
            get { return _defence_win_count; }
            set { _defence_win_count = value; }
        }
        private int _defence_lose_count;
        [ProtoMember(6, IsRequired = false, Name=@"defence_lose_count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int defence_lose_count
        {
            get { return _defence_lose_count; }
            set { _defence_lose_count = value; }
        }
        private int _spy_count;
        [ProtoMember(7, IsRequired = false, Name=@"spy_count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int spy_count
        {
            get { return _spy_count; }
            set { _spy_count = value; }
        }
        private int _army_destroy;
        [ProtoMember(8, IsRequired = false, Name=@"army_destroy", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int army_destroy
        {
            get { return _army_destroy; }
            set { _army_destroy = value; }
        }
        private int _defence_building_destroy;
        [ProtoMember(9, IsRequired = false, Name=@"defence_building_destroy", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int defence_building_destroy
        {
            get { return _defence_building_destroy; }
            set { _defence_building_destroy = value; }
        }
        private int _lose_army;
        [ProtoMember(10, IsRequired = false, Name=@"lose_army", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int lose_army
        {
            get { return _lose_army; }
            set { _lose_army = value; }
        }
        private int _lose_defence_building;
        [ProtoMember(11, IsRequired = false, Name=@"lose_defence_building", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int lose_defence_building
        {
            get { return _lose_defence_building; }
            set { _lose_defence_building = value; }
        }
        private int _repair_army;
        [ProtoMember(12, IsRequired = false, Name=@"repair_army", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int repair_army
        {
            get { return _repair_army; }
            set { _repair_army = value; }
        }
        /// <summary>
        /// destory_city and be_destory are known on the wire only as tags 13 and 14, so their
        /// spelling can change in code without touching stored data.
        /// </summary>
        private int _destory_city;
        [ProtoMember(13, IsRequired = false, Name=@"destory_city", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int destory_city
        {
            get { return _destory_city; }
            set { _destory_city = value; }
        }
        private int _be_destory;
        [ProtoMember(14, IsRequired = false, Name=@"be_destory", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int be_destory
        {
            get { return _be_destory; }
            set { _be_destory = value; }
        }
        private int _prison_hero_num;
        [ProtoMember(15, IsRequired = false, Name=@"prison_hero_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int prison_hero_num
        {
            get { return _prison_hero_num; }
            set { _prison_hero_num = value; }
        }
        private int _kill_hero_num;
        [ProtoMember(16, IsRequired = false, Name=@"kill_hero_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int kill_hero_num
        {
            get { return _kill_hero_num; }
            set { _kill_hero_num = value; }
        }
        private int _beescape_hero_num;
        [ProtoMember(17, IsRequired = false, Name=@"beescape_hero_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int beescape_hero_num
        {
            get { return _beescape_hero_num; }
            set { _beescape_hero_num = value; }
        }
        private int _escape_hero_num;
        [ProtoMember(18, IsRequired = false, Name=@"escape_hero_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int escape_hero_num
        {
            get { return _escape_hero_num; }
            set { _escape_hero_num = value; }
        }
        private int _beprison_hero_num;
        [ProtoMember(19, IsRequired = false, Name=@"beprison_hero_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int beprison_hero_num
        {
            get { return _beprison_hero_num; }
            set { _beprison_hero_num = value; }
        }
        private int _bekill_hero_num;
        [ProtoMember(20, IsRequired = false, Name=@"bekill_hero_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int bekill_hero_num
        {
            get { return _bekill_hero_num; }
            set { _bekill_hero_num = value; }
        }
        /// <summary>
        /// send_source1 to send_source5 are five separate tags, 21 to 25, rather than one repeated
        /// field. Adding a sixth needs a new property on an unused tag, and 35 is the first number
        /// above those in use.
        /// </summary>
        private int _send_source1;
        [ProtoMember(21, IsRequired = false, Name=@"send_source1", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int send_source1
        {
            get { return _send_source1; }
            set { _send_source1 = value; }
        }
        private int _send_source2;
        [ProtoMember(22, IsRequired = false, Name=@"send_source2", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int send_source2
        {
            get { return _send_source2; }
            set { _send_source2 = value; }
        }
        private int _send_source3;
        [ProtoMember(23, IsRequired = false, Name=@"send_source3", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int send_source3
        {
            get { return _send_source3; }
            set { _send_source3 = value; }
        }
        private int _send_source4;
        [ProtoMember(24, IsRequired = false, Name=@"send_source4", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int send_source4
        {
            get { return _send_source4; }
            set { _send_source4 = value; }
        }
        private int _send_source5;
        [ProtoMember(25, IsRequired = false, Name=@"send_source5", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int send_source5
        {
            get { return _send_source5; }
            set { _send_source5 = value; }
        }
        private int _union_help_times;
        [ProtoMember(26, IsRequired = false, Name=@"union_help_times", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int union_help_times
        {
            get { return _union_help_times; }
            set { _union_help_times = value; }
        }
        private int _join_active;
        [ProtoMember(27, IsRequired = false, Name=@"join_active", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int join_active
        {
            get { return _join_active; }
            set { _join_active = value; }
        }
        private int _source_get;
        [ProtoMember(28, IsRequired = false, Name=@"source_get", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int source_get
        {
            get { return _source_get; }
            set { _source_get = value; }
        }
        private int _monster_kill;
        [ProtoMember(29, IsRequired = false, Name=@"monster_kill", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int monster_kill
        {
            get { return _monster_kill; }
            set { _monster_kill = value; }
        }
        private int _attack_city_times;
        [ProtoMember(30, IsRequired = false, Name=@"attack_city_times", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int attack_city_times
        {
            get { return _attack_city_times; }
            set { _attack_city_times = value; }
        }
        private int _army_action_times;
        [ProtoMember(31, IsRequired = false, Name=@"army_action_times", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int army_action_times
        {
            get { return _army_action_times; }
            set { _army_action_times = value; }
        }
        private int _monster_attack;
        [ProtoMember(32, IsRequired = false, Name=@"monster_attack", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int monster_attack
        {
            get { return _monster_attack; }
            set { _monster_attack = value; }
        }
        private int _mission_finish;
        [ProtoMember(33, IsRequired = false, Name=@"mission_finish", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int mission_finish
        {
            get { return _mission_finish; }
            set { _mission_finish = value; }
        }
        /// <summary>
        /// Tag 34 is the highest here. Tags 1 to 15 need one key byte and tags 16 and above need
        /// two, so each non-zero counter from tag 16 on costs one byte more.
        /// </summary>
        private int _destory_power;
        [ProtoMember(34, IsRequired = false, Name=@"destory_power", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int destory_power
        {
            get { return _destory_power; }
            set { _destory_power = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

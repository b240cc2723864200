/*
 * Defines protobuf-net message contracts that carry battle outcomes. FightData pairs an attacker
 * and a defender FightResult with fight-wide counters, MissileFightData does the same with
 * MissileResult (which nests one UserMissileResult), and MonsteFightData reports a user's fight
 * against a monster through award, buff, attack-type and army lists. Each property only reads or
 * writes one private field, and nothing here validates or computes values. The ProtoMember tag
 * numbers, not declaration order or C# names, define the wire layout. Every class keeps an
 * extension object so that fields its contract does not declare are kept through a read and
 * re-write.
 */
using System;
using ProtoBuf;

namespace data{
	 /// <summary>
	 /// The contract Name, not the C# class name, is the message name protobuf-net uses when
	 /// describing the schema; the wire itself carries only tag numbers, so renaming the class is
	 /// harmless but renumbering a ProtoMember breaks existing readers.
	 /// </summary>
	 [ProtoContract(Name = @"FightResult")]
	 [Serializable]
	 public class FightResult : IExtensible
	{


		/// <summary>
		/// Scalar fields start at the same values their DefaultValue attributes name, so both sides
		/// agree: protobuf-net leaves out a non-required member whose value equals its declared
		/// default, and a reader that sees no tag leaves the member at this initial value. If an
		/// initializer and its attribute disagreed, an omitted field would read back as a different
		/// value than was written.
		/// </summary>
		private int _id = default(int);
		private string _name = "";
		/// <summary>
		/// Starts null, and DefaultValue(null) keeps it that way when tag 3 is missing, so a
		/// decoded FightResult can have no position and readers must check before using it.
		/// </summary>
		private Position _pos;
		private int _total_army = default(int);
		private int _total_hurt = default(int);
		private int _total_die = default(int);
		private int _lose_score = default(int);
		private int _hero_id = default(int);
		private int _hero_level = default(int);
		private int _hero_exp = default(int);
		/// <summary>
		/// The lists are created here and exposed without setters, so callers add to them rather
		/// than replace them. protobuf-net appends decoded items to the existing list, so
		/// deserializing into an instance that already holds items merges rather than replaces; an
		/// empty list writes nothing and reads back as empty, never null.
		/// </summary>
		private readonly System.Collections.Generic.List<BuffResult> _hero_buff = new System.Collections.Generic.List<BuffResult>();
		/// <summary>
		/// Same element type as hero_buff but a different tag (12 versus 11), so a reader keeps the
		/// two lists apart by tag alone.
		/// </summary>
		private readonly System.Collections.Generic.List<BuffResult> _research_buf = new System.Collections.Generic.List<BuffResult>();
		private readonly System.Collections.Generic.List<UserArmyResult> _user_result = new System.Collections.Generic.List<UserArmyResult>();
		private int _union_level = default(int);
		private int _vip_flag = default(int);
		private string _union_name = "";
		private string _union_nick = "";
		private int _hero_now_level = default(int);
		private string _city_name = "";
		private string _hero_name = "";
		private int _hero_capture = default(int);
		private int _user_pic = default(int);

        /// <summary>
        /// Holds tags this contract does not declare; stays null until GetExtensionObject is asked
        /// to create it.
        /// </summary>
        private IExtension extensionObject;

		/// <summary>
		/// TwosComplement writes the int as a plain varint: 0 to 127 takes one byte, while a
		/// negative value is sign-extended to 64 bits and takes ten bytes, so -1 costs ten bytes.
		/// Switching to ZigZag would change the encoding and break readers that expect this one.
		/// </summary>
		[ProtoMember(1, IsRequired = false , Name = @"id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value;}
		}
		/// <summary>
		/// Strings are written length-prefixed as UTF-8. An empty string equals the default and is
		/// left off the wire, and a null assigned through the setter is skipped too, so both read
		/// back as the initial empty string.
		/// </summary>
		[ProtoMember(2, IsRequired = false , Name = @"name", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value;}
		}
		/// <summary>
		/// A nested message written length-prefixed under tag 3; its own tag numbers live inside
		/// that frame and cannot collide with this class's tags.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name = @"pos", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Position pos
		{
			get { return _pos; }
			set { _pos = value;}
		}
		[ProtoMember(4, IsRequired = false , Name = @"total_army", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int total_army
		{
			get { return _total_army; }
			set { _total_army = value;}
		}
		[ProtoMember(5, IsRequired = false , Name = @"total_hurt", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int total_hurt
		{
			get { return _total_hurt; }
			set { _total_hurt = value;}
		}
		[ProtoMember(6, IsRequired = false , Name = @"total_die", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int total_die
		{
			get { return _total_die; }
			set { _total_die = value;}
		}
		[ProtoMember(7, IsRequired = false , Name = @"lose_score", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lose_score
		{
			get { return _lose_score; }
			set { _lose_score = value;}
		}
		[ProtoMember(8, IsRequired = false , Name = @"hero_id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int hero_id
		{
			get { return _hero_id; }
			set { _hero_id = value;}
		}
		[ProtoMember(9, IsRequired = false , Name = @"hero_level", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int hero_level
		{
			get { return _hero_level; }
			set { _hero_level = value;}
		}
		[ProtoMember(10, IsRequired = false , Name = @"hero_exp", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int hero_exp
		{
			get { return _hero_exp; }
			set { _hero_exp = value;}
		}
		/// <summary>
		/// Repeated field with no DefaultValue: each BuffResult is written as its own tag-11 entry
		/// in list order, and that order is restored on read.
		/// </summary>
		[ProtoMember(11, IsRequired = false, Name = @"hero_buff", DataFormat = DataFormat.Default)]
		public global::System.Collections.Generic.List<BuffResult> hero_buff
		{
			get { return _hero_buff;}
		}
		[ProtoMember(12, IsRequired = false, Name = @"research_buf", DataFormat = DataFormat.Default)]
		public global::System.Collections.Generic.List<BuffResult> research_buf
		{
			get { return _research_buf;}
		}
		/// <summary>
		/// Holds any number of UserArmyResult entries, one tag-13 record each; compare
		/// MissileResult, whose user_result is a single object.
		/// </summary>
		[ProtoMember(13, IsRequired = false, Name = @"user_result", DataFormat = DataFormat.Default)]
		public global::System.Collections.Generic.List<UserArmyResult> user_result
		{
			get { return _user_result;}
		}
		[ProtoMember(14, IsRequired = false , Name = @"union_level", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int union_level
		{
			get { return _union_level; }
			set { _union_level = value;}
		}
		[ProtoMember(15, IsRequired = false , Name = @"vip_flag", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int vip_flag
		{
			get { return _vip_flag; }
			set { _vip_flag = value;}
		}
		[ProtoMember(16, IsRequired = false , Name = @"union_name", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string union_name
		{
			get { return _union_name; }
			set { _union_name = value;}
		}
		[ProtoMember(17, IsRequired = false , Name = @"union_nick", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string union_nick
		{
			get { return _union_nick; }
			set { _union_nick = value;}
		}
		[ProtoMember(18, IsRequired = false , Name = @"hero_now_level", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int hero_now_level
		{
			get { return _hero_now_level; }
			set { _hero_now_level = value;}
		}
		[ProtoMember(19, IsRequired = false , Name = @"city_name", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string city_name
		{
			get { return _city_name; }
			set { _city_name = value;}
		}
		[ProtoMember(20, IsRequired = false , Name = @"hero_name", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string hero_name
		{
			get { return _hero_name; }
			set { _hero_name = value;}
		}
		[ProtoMember(21, IsRequired = false , Name = @"hero_capture", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int hero_capture
		{
			get { return _hero_capture; }
			set { _hero_capture = value;}
		}
		[ProtoMember(22, IsRequired = false , Name = @"user_pic", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int user_pic
		{
			get { return _user_pic; }
			set { _user_pic = value;}
		}
		/// <summary>
		/// Explicit interface implementation, reachable only through an IExtensible reference. With
		/// createIfMissing false it returns the current extension object, which may be null; with
		/// true it creates one if needed and stores it back through the ref, so later calls share
		/// the same object.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	 /// <summary>
	 /// Top-level record of one battle: two FightResult halves plus fight-wide counters. The nested
	 /// results are separate messages framed inside this one, so FightResult's tags 1 to 22 do not
	 /// clash with the tags declared here.
	 /// </summary>
	 [ProtoContract(Name = @"FightData")]
	 [Serializable]
	 public class FightData : IExtensible
	{
		/// <summary>
		/// win_flag is an int rather than a bool, so any value passes through unchanged; this class
		/// gives none of its values a meaning.
		/// </summary>
		private int _win_flag = default(int);
		private Position _fight_pos;
		/// <summary>
		/// Five separate scalars at tags 3 to 7 rather than one repeated field, so each value has a
		/// fixed slot, and a zero in any slot is left off the wire without affecting the others.
		/// </summary>
		private int _rob_source1 = default(int);
		private int _rob_source2 = default(int);
		private int _rob_source3 = default(int);
		private int _rob_source4 = default(int);
		private int _rob_source5 = default(int);
		/// <summary>
		/// Either side may be missing: both start null, and a message without tag 8 or 9 leaves the
		/// matching result null.
		/// </summary>
		private FightResult _attack_result;
		private FightResult _defence_result;
		/// <summary>
		/// Four counters with no cross-check between them; each is stored exactly as assigned.
		/// </summary>
		private int _defence_building_num = default(int);
		private int _defence_building_lose = default(int);
		private int _defence_building_left = default(int);
		private int _defence_building_recover = default(int);

        private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false , Name = @"win_flag", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int win_flag
		{
			get { return _win_flag; }
			set { _win_flag = value;}
		}
		[ProtoMember(2, IsRequired = false, Name = @"fight_pos", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Position fight_pos
		{
			get { return _fight_pos; }
			set { _fight_pos = value;}
		}
		[ProtoMember(3, IsRequired = false , Name = @"rob_source1", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rob_source1
		{
			get { return _rob_source1; }
			set { _rob_source1 = value;}
		}
		[ProtoMember(4, IsRequired = false , Name = @"rob_source2", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rob_source2
		{
			get { return _rob_source2; }
			set { _rob_source2 = value;}
		}
		[ProtoMember(5, IsRequired = false , Name = @"rob_source3", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rob_source3
		{
			get { return _rob_source3; }
			set { _rob_source3 = value;}
		}
		[ProtoMember(6, IsRequired = false , Name = @"rob_source4", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rob_source4
		{
			get { return _rob_source4; }
			set { _rob_source4 = value;}
		}
		[ProtoMember(7, IsRequired = false , Name = @"rob_source5", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rob_source5
		{
			get { return _rob_source5; }
			set { _rob_source5 = value;}
		}
		[ProtoMember(8, IsRequired = false, Name = @"attack_result", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public FightResult attack_result
		{
			get { return _attack_result; }
			set { _attack_result = value;}
		}
		[ProtoMember(9, IsRequired = false, Name = @"defence_result", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public FightResult defence_result
		{
			get { return _defence_result; }
			set { _defence_result = value;}
		}
		[ProtoMember(10, IsRequired = false , Name = @"defence_building_num", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int defence_building_num
		{
			get { return _defence_building_num; }
			set { _defence_building_num = value;}
		}
		[ProtoMember(11, IsRequired = false , Name = @"defence_building_lose", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int defence_building_lose
		{
			get { return _defence_building_lose; }
			set { _defence_building_lose = value;}
		}
		[ProtoMember(12, IsRequired = false , Name = @"defence_building_left", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int defence_building_left
		{
			get { return _defence_building_left; }
			set { _defence_building_left = value;}
		}
		[ProtoMember(13, IsRequired = false , Name = @"defence_building_recover", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int defence_building_recover
		{
			get { return _defence_building_recover; }
			set { _defence_building_recover = value;}
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	 /// <summary>
	 /// One user's entry inside MissileResult. destory_defence_num is declared first but carries
	 /// tag 3, and uin is declared last as tag 4; protobuf-net orders members by tag, so moving
	 /// declarations changes nothing on the wire, while renumbering would.
	 /// </summary>
	 [ProtoContract(Name = @"UserMissileResult")]
	 [Serializable]
	 public class UserMissileResult : IExtensible
	{
		private int _destory_defence_num = default(int);
		private string _user_name = "";
		/// <summary>
		/// Get-only like the other lists, so decoded ArmyResult items are appended to this
		/// instance's list.
		/// </summary>
		private readonly System.Collections.Generic.List<ArmyResult> _army_result = new System.Collections.Generic.List<ArmyResult>();
        private IExtension extensionObject;
		
		[ProtoMember(1, IsRequired = false , Name = @"user_name", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string user_name
		{
			get { return _user_name; }
			set { _user_name = value;}
		}
		[ProtoMember(2, IsRequired = false, Name = @"army_result", DataFormat = DataFormat.Default)]
		public global::System.Collections.Generic.List<ArmyResult> army_result
		{
			get { return _army_result;}
		}
		[ProtoMember(3, IsRequired = false , Name = @"destory_defence_num", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int destory_defence_num
		{
			get { return _destory_defence_num; }
			set { _destory_defence_num = value;}
		}

        private int _uin = default(int);
        /// <summary>
        /// A reader whose contract lacks tag 4 keeps this value as an unknown field in its
        /// extension object rather than failing.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"uin", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int uin
        {
            get { return _uin; }
            set { _uin = value; }
        }

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	 /// <summary>
	 /// Missile-side counterpart of FightResult with fewer members and its own numbering. Shared
	 /// names sit at different tags, for example union_level is tag 9 here but 14 in FightResult,
	 /// so the two messages cannot be read as each other despite similar members.
	 /// </summary>
	 [ProtoContract(Name = @"MissileResult")]
	 [Serializable]
	 public class MissileResult : IExtensible
	{
		private int _id = default(int);
		private string _name = "";
		private Position _pos;
		private int _total_army = default(int);
		private int _total_die = default(int);
		private int _lose_score = default(int);
		private readonly System.Collections.Generic.List<BuffResult> _research_buf = new System.Collections.Generic.List<BuffResult>();
		/// <summary>
		/// Unlike FightResult's list, this is a single UserMissileResult that starts null and stays
		/// null when tag 8 is absent. If tag 8 appears more than once, protobuf merges the later
		/// copy into the same object rather than replacing it.
		/// </summary>
		private UserMissileResult _user_result;
		private int _union_level = default(int);
		private int _vip_flag = default(int);
		private string _union_name = "";
		private string _union_nick = "";
		private string _city_name = "";
		private string _hero_name = "";
		private int _user_pic = default(int);

        private IExtension extensionObject;
		
		[ProtoMember(1, IsRequired = false , Name = @"id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value;}
		}
		[ProtoMember(2, IsRequired = false , Name = @"name", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value;}
		}
		[ProtoMember(3, IsRequired = false, Name = @"pos", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Position pos
		{
			get { return _pos; }
			set { _pos = value;}
		}
		[ProtoMember(4, IsRequired = false , Name = @"total_army", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int total_army
		{
			get { return _total_army; }
			set { _total_army = value;}
		}
		[ProtoMember(5, IsRequired = false , Name = @"total_die", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int total_die
		{
			get { return _total_die; }
			set { _total_die = value;}
		}
		[ProtoMember(6, IsRequired = false , Name = @"lose_score", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lose_score
		{
			get { return _lose_score; }
			set { _lose_score = value;}
		}
		/// <summary>
		/// Tag 7 here versus tag 12 for research_buf in FightResult; only the tag links the value
		/// to this property.
		/// </summary>
		[ProtoMember(7, IsRequired = false, Name = @"research_buf", DataFormat = DataFormat.Default)]
		public global::System.Collections.Generic.List<BuffResult> research_buf
		{
			get { return _research_buf;}
		}
		[ProtoMember(8, IsRequired = false, Name = @"user_result", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public UserMissileResult user_result
		{
			get { return _user_result; }
			set { _user_result = value;}
		}
		[ProtoMember(9, IsRequired = false , Name = @"union_level", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int union_level
		{
			get { return _union_level; }
			set { _union_level = value;}
		}
		[ProtoMember(10, IsRequired = false , Name = @"vip_flag", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int vip_flag
		{
			get { return _vip_flag; }
			set { _vip_flag = value;}
		}
		[ProtoMember(11, IsRequired = false , Name = @"union_name", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string union_name
		{
			get { return _union_name; }
			set { _union_name = value;}
		}
		[ProtoMember(12, IsRequired = false , Name = @"union_nick", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string union_nick
		{
			get { return _union_nick; }
			set { _union_nick = value;}
		}
		[ProtoMember(13, IsRequired = false , Name = @"city_name", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string city_name
		{
			get { return _city_name; }
			set { _city_name = value;}
		}
		[ProtoMember(14, IsRequired = false , Name = @"hero_name", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string hero_name
		{
			get { return _hero_name; }
			set { _hero_name = value;}
		}
		[ProtoMember(15, IsRequired = false , Name = @"user_pic", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int user_pic
		{
			get { return _user_pic; }
			set { _user_pic = value;}
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	 /// <summary>
	 /// Battle record for missile attacks, with no win_flag or rob_source fields. Its numbering
	 /// does not line up with FightData's: attack_result is tag 2 here but 8 there.
	 /// </summary>
	 [ProtoContract(Name = @"MissileFightData")]
	 [Serializable]
	 public class MissileFightData : IExtensible
	{
		private Position _fight_pos;
		private MissileResult _attack_result;
		private MissileResult _defence_result;
		private int _defence_building_num = default(int);
		private int _defence_building_lose = default(int);
		private int _defence_building_left = default(int);
		private int _defence_building_recover = default(int);
		/// <summary>
		/// Two plain ints stored as given; nothing here derives energy_left from destory_energy or
		/// the reverse.
		/// </summary>
		private int _destory_energy = default(int);
		private int _energy_left = default(int);
        private IExtension extensionObject;
		
		[ProtoMember(1, IsRequired = false, Name = @"fight_pos", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Position fight_pos
		{
			get { return _fight_pos; }
			set { _fight_pos = value;}
		}
		[ProtoMember(2, IsRequired = false, Name = @"attack_result", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MissileResult attack_result
		{
			get { return _attack_result; }
			set { _attack_result = value;}
		}
		[ProtoMember(3, IsRequired = false, Name = @"defence_result", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MissileResult defence_result
		{
			get { return _defence_result; }
			set { _defence_result = value;}
		}
		[ProtoMember(4, IsRequired = false , Name = @"defence_building_num", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int defence_building_num
		{
			get { return _defence_building_num; }
			set { _defence_building_num = value;}
		}
		[ProtoMember(5, IsRequired = false , Name = @"defence_building_lose", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int defence_building_lose
		{
			get { return _defence_building_lose; }
			set { _defence_building_lose = value;}
		}
		[ProtoMember(6, IsRequired = false , Name = @"defence_building_left", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int defence_building_left
		{
			get { return _defence_building_left; }
			set { _defence_building_left = value;}
		}
		[ProtoMember(7, IsRequired = false , Name = @"defence_building_recover", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int defence_building_recover
		{
			get { return _defence_building_recover; }
			set { _defence_building_recover = value;}
		}
		[ProtoMember(8, IsRequired = false , Name = @"destory_energy", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int destory_energy
		{
			get { return _destory_energy; }
			set { _destory_energy = value;}
		}
		[ProtoMember(9, IsRequired = false , Name = @"energy_left", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int energy_left
		{
			get { return _energy_left; }
			set { _energy_left = value;}
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}


    /// <summary>
    /// Pairs an int type with an int count; MonsteFightData carries a list of these at tag 9. Both
    /// fields are left off the wire when zero, so an entry with type 0 and count 0 is written as an
    /// empty message that still takes one list slot and reads back as one element.
    /// </summary>
    [ProtoContract(Name = @"MonsterAttackType")]
    [Serializable]
    public class MonsterAttackType : IExtensible
    {
        private int _type = default(int);
        private int _count = default(int);

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"count", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Result of one user's fight against a monster. Tags 1 to 10 follow declaration order, and the
    /// two ulong hit-point members come last, at tags 11 and 12, after the lists.
    /// </summary>
    [ProtoContract(Name = @"MonsteFightData")]
	 [Serializable]
	 public class MonsteFightData : IExtensible
	{
		private int _user_id = default(int);
		private string _user_name = "";
		private int _monster_id = default(int);
		private int _hero_xp = default(int);
		/// <summary>
		/// The int pair at tags 5 and 6 and the ulong pair at tags 11 and 12 are independent
		/// fields. Nothing here copies or converts between them, so a sender must fill whichever
		/// pair its reader uses.
		/// </summary>
		private int _monster_cur_hp = default(int);
		private int _monster_loss_hp = default(int);
		/// <summary>
		/// A ulong with TwosComplement is written as an unsigned varint, so values above
		/// int.MaxValue fit without wrapping; 5,000,000,000, for example, takes five bytes.
		/// </summary>
		private ulong _monster_ncur_hp = default(ulong);
		private ulong _monster_nloss_hp = default(ulong);
		/// <summary>
		/// Four get-only lists at tags 7 to 10. Each item is its own entry under its list's tag, so
		/// a reader sorts items into the right list by tag even if the entries arrive interleaved.
		/// </summary>
		private readonly System.Collections.Generic.List<AwardInfo> _award_info = new System.Collections.Generic.List<AwardInfo>();
		private readonly System.Collections.Generic.List<BufStatusInfo> _buf_status_info = new System.Collections.Generic.List<BufStatusInfo>();
		private readonly System.Collections.Generic.List<MonsterAttackType> _attack_type = new System.Collections.Generic.List<MonsterAttackType>();
		private readonly System.Collections.Generic.List<ArmyResult> _army_result = new System.Collections.Generic.List<ArmyResult>();

        private IExtension extensionObject;
		
		[ProtoMember(1, IsRequired = false , Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int user_id
		{
			get { return _user_id; }
			set { _user_id = value;}
		}
		[ProtoMember(2, IsRequired = false , Name = @"user_name", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string user_name
		{
			get { return _user_name; }
			set { _user_name = value;}
		}
		[ProtoMember(3, IsRequired = false , Name = @"monster_id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int monster_id
		{
			get { return _monster_id; }
			set { _monster_id = value;}
		}
		[ProtoMember(4, IsRequired = false , Name = @"hero_xp", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int hero_xp
		{
			get { return _hero_xp; }
			set { _hero_xp = value;}
		}
		[ProtoMember(5, IsRequired = false , Name = @"monster_cur_hp", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int monster_cur_hp
		{
			get { return _monster_cur_hp; }
			set { _monster_cur_hp = value;}
		}
		[ProtoMember(6, IsRequired = false , Name = @"monster_loss_hp", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int monster_loss_hp
		{
			get { return _monster_loss_hp; }
			set { _monster_loss_hp = value;}
		}
		[ProtoMember(7, IsRequired = false, Name = @"award_info", DataFormat = DataFormat.Default)]
		public global::System.Collections.Generic.List<AwardInfo> award_info
		{
			get { return _award_info;}
		}
		[ProtoMember(8, IsRequired = false, Name = @"buf_status_info", DataFormat = DataFormat.Default)]
		public global::System.Collections.Generic.List<BufStatusInfo> buf_status_info
		{
			get { return _buf_status_info;}
		}

        [ProtoMember(9, IsRequired = false, Name = @"attack_type", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<MonsterAttackType> attack_type
        {
            get { return _attack_type; }
        }

        [ProtoMember(10, IsRequired = false, Name = @"army_result", DataFormat = DataFormat.Default)]
		public global::System.Collections.Generic.List<ArmyResult> army_result
		{
			get { return _army_result;}
		}
		/// <summary>
		/// Defaults to 0 and is omitted when zero, so a monster whose value is 0 and one where tag
		/// 11 was never sent read back the same.
		/// </summary>
		[ProtoMember(11, IsRequired = false , Name = @"monster_ncur_hp", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong monster_ncur_hp
		{
			get { return _monster_ncur_hp; }
			set { _monster_ncur_hp = value;}
		}
		[ProtoMember(12, IsRequired = false , Name = @"monster_nloss_hp", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong monster_nloss_hp
		{
			get { return _monster_nloss_hp; }
			set { _monster_nloss_hp = value;}
		}
		/// <summary>
		/// Same lazy extension handling as the other classes: a null field is replaced by a new
		/// extension object only when createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

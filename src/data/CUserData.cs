/*
 * Bundles all of one user's saved sections into a single protobuf-net message: base info, items,
 * armies, buildings, progress, VIP, rewards, missions, defences, union data, heroes, prison, mail,
 * radar, buffs, events, payment, bank, bookmarks and more. Each section is its own nested message
 * type under one of tags 1 to 28. Every property is an optional reference that defaults to null. A
 * section is written only when it is set, and after decoding, any section missing from the input
 * remains null. Callers must null-check each section before reading it.
 */
using System;
using System.ComponentModel;
using global::ProtoBuf;

namespace data
{
	[Serializable]
	[ProtoContract(Name="CUserData")]
	public class CUserData : IExtensible
	{
		/// <summary>
		/// Every backing field below starts as null. Nothing in this class creates a section on
		/// demand, so code that writes into a section must assign it first.
		/// </summary>
		private DBBaseInfo _base_info;

		private DBItemPack _pack_info;

		private DBArmyDesc _army_info;

		private DBBuilding _building_info;

		private DBProgress _progress_info;

		private DBVipInfo _vip_info;

		private CityCount _city_count;

		private DBReward _reward_info;

		private DBMissionData _mission_info;

		/// <summary>
		/// Shares its type with _tactics_missile. The two are kept apart only by their tags, 10 and
		/// 19, so swapping those tags would swap their contents on decode.
		/// </summary>
		private DBDefenceInfo _defence_info;

		private DBUnionUserData _union_user_info;

		private DBFriendArmy _friend_army;

		private ForgeInfo _forge_info;

		private DBHeroInfo _hero_info;

		private DBHeroCount _hero_count;

		private HeroChangeInfo _hero_change_info;

		/// <summary>
		/// The name is spelled as it stands. The protobuf name "prision" is part of the contract,
		/// so renaming it alters the schema text even though the wire uses only tag 17.
		/// </summary>
		private DBPrison _prision;

		private DBSuperWeaponInfo _super_weapon_info;

		/// <summary>
		/// Second DBDefenceInfo section, encoded under tag 19 and independent of defence_info.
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

		private IExtension extensionObject;

		/// <summary>
		/// DefaultValue(null) together with IsRequired=false means a null section is skipped on
		/// write and never causes an error on read.
		/// </summary>
		[DefaultValue(null)]
		[ProtoMember(1, IsRequired=false, Name="base_info", DataFormat=DataFormat.Default)]
		public DBBaseInfo base_info
		{
			get
			{
				return _base_info;
			}
			set
			{
				_base_info = value;
			}
		}

		[DefaultValue(null)]
		[ProtoMember(2, IsRequired=false, Name="pack_info", DataFormat=DataFormat.Default)]
		public DBItemPack pack_info
		{
			get
			{
				return _pack_info;
			}
			set
			{
				_pack_info = value;
			}
		}

		/// <summary>
		/// Nested messages use DataFormat.Default, so each one is written as a length-prefixed
		/// submessage under its tag.
		/// </summary>
		[DefaultValue(null)]
		[ProtoMember(3, IsRequired=false, Name="army_info", DataFormat=DataFormat.Default)]
		public DBArmyDesc army_info
		{
			get
			{
				return _army_info;
			}
			set
			{
				_army_info = value;
			}
		}

		[DefaultValue(null)]
		[ProtoMember(4, IsRequired=false, Name="building_info", DataFormat=DataFormat.Default)]
		public DBBuilding building_info
		{
			get
			{
				return _building_info;
			}
			set
			{
				_building_info = value;
			}
		}

		[DefaultValue(null)]
		[ProtoMember(5, IsRequired=false, Name="progress_info", DataFormat=DataFormat.Default)]
		public DBProgress progress_info
		{
			get
			{
				return _progress_info;
			}
			set
			{
				_progress_info = value;
			}
		}

		[DefaultValue(null)]
		[ProtoMember(6, IsRequired=false, Name="vip_info", DataFormat=DataFormat.Default)]
		public DBVipInfo vip_info
		{
			get
			{
				return _vip_info;
			}
			set
			{
				_vip_info = value;
			}
		}

		[DefaultValue(null)]
		[ProtoMember(7, IsRequired=false, Name="city_count", DataFormat=DataFormat.Default)]
		public CityCount city_count
		{
			get
			{
				return _city_count;
			}
			set
			{
				_city_count = value;
			}
		}

		[DefaultValue(null)]
		[ProtoMember(8, IsRequired=false, Name="reward_info", DataFormat=DataFormat.Default)]
		public DBReward reward_info
		{
			get
			{
				return _reward_info;
			}
			set
			{
				_reward_info = value;
			}
		}

		[DefaultValue(null)]
		[ProtoMember(9, IsRequired=false, Name="mission_info", DataFormat=DataFormat.Default)]
		public DBMissionData mission_info
		{
			get
			{
				return _mission_info;
			}
			set
			{
				_mission_info = value;
			}
		}

		/// <summary>
		/// Tag 10 holds the first of the two DBDefenceInfo sections. A consumer tells them apart
		/// only by which property it reads.
		/// </summary>
		[DefaultValue(null)]
		[ProtoMember(10, IsRequired=false, Name="defence_info", DataFormat=DataFormat.Default)]
		public DBDefenceInfo defence_info
		{
			get
			{
				return _defence_info;
			}
			set
			{
				_defence_info = value;
			}
		}

		[DefaultValue(null)]
		[ProtoMember(11, IsRequired=false, Name="union_user_info", DataFormat=DataFormat.Default)]
		public DBUnionUserData union_user_info
		{
			get
			{
				return _union_user_info;
			}
			set
			{
				_union_user_info = value;
			}
		}

		[DefaultValue(null)]
		[ProtoMember(12, IsRequired=false, Name="friend_army", DataFormat=DataFormat.Default)]
		public DBFriendArmy friend_army
		{
			get
			{
				return _friend_army;
			}
			set
			{
				_friend_army = value;
			}
		}

		[DefaultValue(null)]
		[ProtoMember(13, IsRequired=false, Name="forge_info", DataFormat=DataFormat.Default)]
		public ForgeInfo forge_info
		{
			get
			{
				return _forge_info;
			}
			set
			{
				_forge_info = value;
			}
		}

		[DefaultValue(null)]
		[ProtoMember(14, IsRequired=false, Name="hero_info", DataFormat=DataFormat.Default)]
		public DBHeroInfo hero_info
		{
			get
			{
				return _hero_info;
			}
			set
			{
				_hero_info = value;
			}
		}

		[DefaultValue(null)]
		[ProtoMember(15, IsRequired=false, Name="hero_count", DataFormat=DataFormat.Default)]
		public DBHeroCount hero_count
		{
			get
			{
				return _hero_count;
			}
			set
			{
				_hero_count = value;
			}
		}

		[DefaultValue(null)]
		[ProtoMember(16, IsRequired=false, Name="hero_change_info", DataFormat=DataFormat.Default)]
		public HeroChangeInfo hero_change_info
		{
			get
			{
				return _hero_change_info;
			}
			set
			{
				_hero_change_info = value;
			}
		}

		/// <summary>
		/// Encoded under tag 17 with the field name "prision".
		/// </summary>
		[DefaultValue(null)]
		[ProtoMember(17, IsRequired=false, Name="prision", DataFormat=DataFormat.Default)]
		public DBPrison prision
		{
			get
			{
				return _prision;
			}
			set
			{
				_prision = value;
			}
		}

		[DefaultValue(null)]
		[ProtoMember(18, IsRequired=false, Name="super_weapon_info", DataFormat=DataFormat.Default)]
		public DBSuperWeaponInfo super_weapon_info
		{
			get
			{
				return _super_weapon_info;
			}
			set
			{
				_super_weapon_info = value;
			}
		}

		/// <summary>
		/// Tag 19 carries a DBDefenceInfo value, like tag 10. Assigning the same instance to both
		/// properties would write that data twice.
		/// </summary>
		[DefaultValue(null)]
		[ProtoMember(19, IsRequired=false, Name="tactics_missile", DataFormat=DataFormat.Default)]
		public DBDefenceInfo tactics_missile
		{
			get
			{
				return _tactics_missile;
			}
			set
			{
				_tactics_missile = value;
			}
		}

		[DefaultValue(null)]
		[ProtoMember(20, IsRequired=false, Name="db_mail", DataFormat=DataFormat.Default)]
		public DBMail db_mail
		{
			get
			{
				return _db_mail;
			}
			set
			{
				_db_mail = value;
			}
		}

		[DefaultValue(null)]
		[ProtoMember(21, IsRequired=false, Name="db_radar", DataFormat=DataFormat.Default)]
		public DBRadar db_radar
		{
			get
			{
				return _db_radar;
			}
			set
			{
				_db_radar = value;
			}
		}

		[DefaultValue(null)]
		[ProtoMember(22, IsRequired=false, Name="buff_info", DataFormat=DataFormat.Default)]
		public BuffInfo buff_info
		{
			get
			{
				return _buff_info;
			}
			set
			{
				_buff_info = value;
			}
		}

		[DefaultValue(null)]
		[ProtoMember(23, IsRequired=false, Name="event_info", DataFormat=DataFormat.Default)]
		public GameEventInfo event_info
		{
			get
			{
				return _event_info;
			}
			set
			{
				_event_info = value;
			}
		}

		[DefaultValue(null)]
		[ProtoMember(24, IsRequired=false, Name="pay", DataFormat=DataFormat.Default)]
		public DBPay pay
		{
			get
			{
				return _pay;
			}
			set
			{
				_pay = value;
			}
		}

		/// <summary>
		/// Tags run without gaps from 1 to 28. A new section needs a number not used here, because
		/// reusing one would make stored data decode into the wrong section.
		/// </summary>
		[DefaultValue(null)]
		[ProtoMember(25, IsRequired=false, Name="bank_info", DataFormat=DataFormat.Default)]
		public BankInfo bank_info
		{
			get
			{
				return _bank_info;
			}
			set
			{
				_bank_info = value;
			}
		}

		[DefaultValue(null)]
		[ProtoMember(26, IsRequired=false, Name="sys_reward", DataFormat=DataFormat.Default)]
		public DBSysReward sys_reward
		{
			get
			{
				return _sys_reward;
			}
			set
			{
				_sys_reward = value;
			}
		}

		[DefaultValue(null)]
		[ProtoMember(27, IsRequired=false, Name="bookmark_info", DataFormat=DataFormat.Default)]
		public DBBookmarkInfo bookmark_info
		{
			get
			{
				return _bookmark_info;
			}
			set
			{
				_bookmark_info = value;
			}
		}

		/// <summary>
		/// The highest tag in the message. Each section is optional, so older encoded data without
		/// tag 28 still decodes, and this property is left null.
		/// </summary>
		[DefaultValue(null)]
		[ProtoMember(28, IsRequired=false, Name="monster_boss_info", DataFormat=DataFormat.Default)]
		public MonsterBossInfo monster_boss_info
		{
			get
			{
				return _monster_boss_info;
			}
			set
			{
				_monster_boss_info = value;
			}
		}

		/// <summary>
		/// Unknown tags, such as sections added by a newer schema, are kept here and written back
		/// out, so a round trip does not drop them.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

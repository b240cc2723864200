/*
 * Packs one map holder's state into a single protobuf-net message: a position, a status with an
 * end time, a union id, armies, prison entries, two title lists, score records, a main army and a
 * hero id and name. Scalars and nested messages are optional and are left off the wire when they
 * equal their default. The five collections are repeated fields behind getter-only properties, so
 * decoding fills the existing lists in place. Tags 1 to 13 fix the wire layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using global::ProtoBuf;

namespace data
{
	[Serializable]
	[ProtoContract(Name="BossUserData")]
	public class BossUserData : IExtensible
	{
		/// <summary>
		/// Nested message that stays null unless it is assigned or present in the input, so readers
		/// must check it before use.
		/// </summary>
		private Position _position;

		private int _status;

		private uint _status_end_time;

		private int _union_id;

		/// <summary>
		/// Readonly and created here, so this list is never null. Decoding appends each incoming
		/// tag-5 element to this instance instead of replacing it.
		/// </summary>
		private readonly List<ArmyInfo> _army_list = new List<ArmyInfo>();

		private readonly List<DBPrisonInfo> _prison_info = new List<DBPrisonInfo>();

		private readonly List<TitleInfo> _user_title_list = new List<TitleInfo>();

		private readonly List<TitleInfo> _country_title_list = new List<TitleInfo>();

		private readonly List<BossSorceInfo> _socre_info = new List<BossSorceInfo>();

		private uint _union_got_time;

		private ArmyInfo _main_army;

		private int _hero_id;

		/// <summary>
		/// Starts as an empty string, which matches DefaultValue(""). An unset hero_name is
		/// therefore not written, and a message without tag 13 still decodes to an empty string
		/// rather than null.
		/// </summary>
		private string _hero_name = string.Empty;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=false, Name="position", DataFormat=DataFormat.Default)]
		[DefaultValue(null)]
		public Position position
		{
			get
			{
				return _position;
			}
			set
			{
				_position = value;
			}
		}

		[ProtoMember(2, IsRequired=false, Name="status", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int status
		{
			get
			{
				return _status;
			}
			set
			{
				_status = value;
			}
		}

		/// <summary>
		/// Unsigned varint under tag 3, so it cannot hold a negative value. A value of 0 equals the
		/// default and is omitted.
		/// </summary>
		[DefaultValue(0L)]
		[ProtoMember(3, IsRequired=false, Name="status_end_time", DataFormat=DataFormat.TwosComplement)]
		public uint status_end_time
		{
			get
			{
				return _status_end_time;
			}
			set
			{
				_status_end_time = value;
			}
		}

		[ProtoMember(4, IsRequired=false, Name="union_id", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int union_id
		{
			get
			{
				return _union_id;
			}
			set
			{
				_union_id = value;
			}
		}

		[ProtoMember(5, Name="army_list", DataFormat=DataFormat.Default)]
		public List<ArmyInfo> army_list => _army_list;

		[ProtoMember(6, Name="prison_info", DataFormat=DataFormat.Default)]
		public List<DBPrisonInfo> prison_info => _prison_info;

		[ProtoMember(7, Name="user_title_list", DataFormat=DataFormat.Default)]
		public List<TitleInfo> user_title_list => _user_title_list;

		[ProtoMember(8, Name="country_title_list", DataFormat=DataFormat.Default)]
		public List<TitleInfo> country_title_list => _country_title_list;

		/// <summary>
		/// Each score record becomes its own length-prefixed tag-9 entry, written in list order.
		/// </summary>
		[ProtoMember(9, Name="socre_info", DataFormat=DataFormat.Default)]
		public List<BossSorceInfo> socre_info => _socre_info;

		[DefaultValue(0L)]
		[ProtoMember(10, IsRequired=false, Name="union_got_time", DataFormat=DataFormat.TwosComplement)]
		public uint union_got_time
		{
			get
			{
				return _union_got_time;
			}
			set
			{
				_union_got_time = value;
			}
		}

		/// <summary>
		/// Same element type as army_list, but a single optional value under tag 11 rather than a
		/// list entry.
		/// </summary>
		[ProtoMember(11, IsRequired=false, Name="main_army", DataFormat=DataFormat.Default)]
		[DefaultValue(null)]
		public ArmyInfo main_army
		{
			get
			{
				return _main_army;
			}
			set
			{
				_main_army = value;
			}
		}

		[DefaultValue(0)]
		[ProtoMember(12, IsRequired=false, Name="hero_id", DataFormat=DataFormat.TwosComplement)]
		public int hero_id
		{
			get
			{
				return _hero_id;
			}
			set
			{
				_hero_id = value;
			}
		}

		[ProtoMember(13, IsRequired=false, Name="hero_name", DataFormat=DataFormat.Default)]
		[DefaultValue("")]
		public string hero_name
		{
			get
			{
				return _hero_name;
			}
			set
			{
				_hero_name = value;
			}
		}

		/// <summary>
		/// Lazily creates storage for unrecognized fields so that a decode followed by an encode
		/// keeps them.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

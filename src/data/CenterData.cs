/*
 * Describes one map holder's state as a protobuf-net message: a position, a status with an end
 * time, a union id, an army list, a main army, prison entries, a hero id and name, and a title
 * list. Tags 1 to 7 match BossUserData in type, but tag 8 here is the single main_army, where
 * BossUserData uses 8 for a title list. The two messages therefore do not decode into each other.
 * The lists are readonly and are filled in place when decoding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using global::ProtoBuf;

namespace data
{
	[Serializable]
	[ProtoContract(Name="CenterData")]
	public class CenterData : IExtensible
	{
		private Position _position;

		private int _status;

		private uint _status_end_time;

		private int _union_id;

		/// <summary>
		/// Created once and never replaced, so army_list is never null. Incoming tag-5 elements are
		/// appended.
		/// </summary>
		private readonly List<ArmyInfo> _army_list = new List<ArmyInfo>();

		private ArmyInfo _main_army;

		private readonly List<DBPrisonInfo> _prison_info = new List<DBPrisonInfo>();

		private int _hero_id;

		/// <summary>
		/// Starts empty to match DefaultValue(""), so an unset name is not written and decodes back
		/// as an empty string.
		/// </summary>
		private string _hero_name = string.Empty;

		private readonly List<TitleInfo> _title_list = new List<TitleInfo>();

		private IExtension extensionObject;

		[DefaultValue(null)]
		[ProtoMember(1, IsRequired=false, Name="position", DataFormat=DataFormat.Default)]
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

		[DefaultValue(0)]
		[ProtoMember(2, IsRequired=false, Name="status", DataFormat=DataFormat.TwosComplement)]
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

		[DefaultValue(0)]
		[ProtoMember(4, IsRequired=false, Name="union_id", DataFormat=DataFormat.TwosComplement)]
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

		/// <summary>
		/// Tag 8 is declared between tags 5 and 6. Wire identity comes from the tag, not the
		/// member's position, so reordering members is harmless, but changing the number breaks
		/// existing encoded data.
		/// </summary>
		[DefaultValue(null)]
		[ProtoMember(8, IsRequired=false, Name="main_army", DataFormat=DataFormat.Default)]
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

		/// <summary>
		/// Tag 6 is the prison list. Like army_list, it has no setter and is filled in place.
		/// </summary>
		[ProtoMember(6, Name="prison_info", DataFormat=DataFormat.Default)]
		public List<DBPrisonInfo> prison_info => _prison_info;

		[ProtoMember(9, IsRequired=false, Name="hero_id", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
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

		[DefaultValue("")]
		[ProtoMember(10, IsRequired=false, Name="hero_name", DataFormat=DataFormat.Default)]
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
		/// Tag 7 is declared last but numbered before tags 8 to 10. It holds TitleInfo records as
		/// repeated length-prefixed entries.
		/// </summary>
		[ProtoMember(7, Name="title_list", DataFormat=DataFormat.Default)]
		public List<TitleInfo> title_list => _title_list;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

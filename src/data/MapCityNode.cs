/*
 * Describes one city on the map as a protobuf-net message: a position, an id, a name, a union
 * name, a level, a list of timed statuses, a base_k value, a union id, integer hero ids, and one
 * separate attack status. Both status members use MapCityStatus, one as a repeated field and one
 * as an optional single message. Strings start empty and nested messages start null. Absent fields
 * keep those starting values after decoding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using global::ProtoBuf;

namespace data
{
	[Serializable]
	[ProtoContract(Name="MapCityNode")]
	public class MapCityNode : IExtensible
	{
		private Position _position;

		/// <summary>
		/// _name is declared before _id, but the properties give id tag 2 and name tag 3. Only the
		/// tags matter on the wire.
		/// </summary>
		private string _name = string.Empty;

		private int _id;

		private string _unionname = string.Empty;

		private int _level;

		/// <summary>
		/// Repeated MapCityStatus entries under tag 6. The list is readonly, never null, and is
		/// appended to when decoding.
		/// </summary>
		private readonly List<MapCityStatus> _status = new List<MapCityStatus>();

		private int _base_k;

		private int _union_id;

		private readonly List<int> _prison_hero = new List<int>();

		private MapCityStatus _attack_status;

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
		[ProtoMember(2, IsRequired=false, Name="id", DataFormat=DataFormat.TwosComplement)]
		public int id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		/// <summary>
		/// A string that starts empty, with DefaultValue(""). An empty name is not written, and an
		/// absent tag 3 decodes as an empty string.
		/// </summary>
		[DefaultValue("")]
		[ProtoMember(3, IsRequired=false, Name="name", DataFormat=DataFormat.Default)]
		public string name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		[DefaultValue("")]
		[ProtoMember(4, IsRequired=false, Name="unionname", DataFormat=DataFormat.Default)]
		public string unionname
		{
			get
			{
				return _unionname;
			}
			set
			{
				_unionname = value;
			}
		}

		[DefaultValue(0)]
		[ProtoMember(5, IsRequired=false, Name="level", DataFormat=DataFormat.TwosComplement)]
		public int level
		{
			get
			{
				return _level;
			}
			set
			{
				_level = value;
			}
		}

		/// <summary>
		/// Any number of type and end-time pairs. This is separate from attack_status under tag 10,
		/// which holds at most one.
		/// </summary>
		[ProtoMember(6, Name="status", DataFormat=DataFormat.Default)]
		public List<MapCityStatus> status => _status;

		[DefaultValue(0)]
		[ProtoMember(7, IsRequired=false, Name="base_k", DataFormat=DataFormat.TwosComplement)]
		public int base_k
		{
			get
			{
				return _base_k;
			}
			set
			{
				_base_k = value;
			}
		}

		[DefaultValue(0)]
		[ProtoMember(8, IsRequired=false, Name="union_id", DataFormat=DataFormat.TwosComplement)]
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

		/// <summary>
		/// Unpacked repeated int under tag 9, the same encoding as MapCenterNode.prison_hero.
		/// </summary>
		[ProtoMember(9, Name="prison_hero", DataFormat=DataFormat.TwosComplement)]
		public List<int> prison_hero => _prison_hero;

		/// <summary>
		/// A single MapCityStatus that is null unless set or decoded. Readers must null-check it
		/// before reading type or end_time.
		/// </summary>
		[DefaultValue(null)]
		[ProtoMember(10, IsRequired=false, Name="attack_status", DataFormat=DataFormat.Default)]
		public MapCityStatus attack_status
		{
			get
			{
				return _attack_status;
			}
			set
			{
				_attack_status = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * Holds one map center's state as a protobuf-net message: a position, a status with its end time,
 * a union id, a list of integer hero ids, an owner user id and a second end time. All scalars are
 * optional varints that are omitted when zero. The position is an optional nested message that
 * stays null when absent. The single list is a repeated integer field, filled in place when
 * decoding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using global::ProtoBuf;

namespace data
{
	[Serializable]
	[ProtoContract(Name="MapCenterNode")]
	public class MapCenterNode : IExtensible
	{
		private Position _position;

		private int _status;

		private uint _status_end_time;

		private int _union_id;

		/// <summary>
		/// Readonly and never null. Decoding appends the integers it reads to this list.
		/// </summary>
		private readonly List<int> _prison_hero = new List<int>();

		private int _user_id;

		private uint _concer_end_time;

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

		/// <summary>
		/// The DataFormat is TwosComplement and IsPacked is not set, so each int is written with
		/// its own tag 5. A negative value takes ten bytes as a varint.
		/// </summary>
		[ProtoMember(5, Name="prison_hero", DataFormat=DataFormat.TwosComplement)]
		public List<int> prison_hero => _prison_hero;

		[ProtoMember(6, IsRequired=false, Name="user_id", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int user_id
		{
			get
			{
				return _user_id;
			}
			set
			{
				_user_id = value;
			}
		}

		/// <summary>
		/// Unsigned varint under tag 7 with the name "concer_end_time" exactly as spelled. Zero
		/// equals the default and is omitted.
		/// </summary>
		[DefaultValue(0L)]
		[ProtoMember(7, IsRequired=false, Name="concer_end_time", DataFormat=DataFormat.TwosComplement)]
		public uint concer_end_time
		{
			get
			{
				return _concer_end_time;
			}
			set
			{
				_concer_end_time = value;
			}
		}

		/// <summary>
		/// Keeps unrecognized tags so that re-encoding writes them back.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

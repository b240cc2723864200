/*
 * A type code paired with an unsigned end_time, as a two-field protobuf-net message. MapCityNode
 * uses it both in its status list and as its single attack_status.
 */
using System;
using System.ComponentModel;
using global::ProtoBuf;

namespace data
{
	[Serializable]
	[ProtoContract(Name="MapCityStatus")]
	public class MapCityStatus : IExtensible
	{
		private int _type;

		private uint _end_time;

		private IExtension extensionObject;

		[DefaultValue(0)]
		[ProtoMember(1, IsRequired=false, Name="type", DataFormat=DataFormat.TwosComplement)]
		public int type
		{
			get
			{
				return _type;
			}
			set
			{
				_type = value;
			}
		}

		/// <summary>
		/// Unsigned varint under tag 2. A zero end_time equals the default and is not written.
		/// </summary>
		[DefaultValue(0L)]
		[ProtoMember(2, IsRequired=false, Name="end_time", DataFormat=DataFormat.TwosComplement)]
		public uint end_time
		{
			get
			{
				return _end_time;
			}
			set
			{
				_end_time = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * Pairs a user id with a last_time value as a protobuf-net message of two optional varint fields.
 * BossUserData keeps a list of these records under socre_info.
 */
using System;
using System.ComponentModel;
using global::ProtoBuf;

namespace data
{
	[Serializable]
	[ProtoContract(Name="BossSorceInfo")]
	public class BossSorceInfo : IExtensible
	{
		private int _user;

		private int _last_time;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=false, Name="user", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int user
		{
			get
			{
				return _user;
			}
			set
			{
				_user = value;
			}
		}

		[ProtoMember(2, IsRequired=false, Name="last_time", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int last_time
		{
			get
			{
				return _last_time;
			}
			set
			{
				_last_time = value;
			}
		}

		/// <summary>
		/// Keeps any fields this contract does not declare, so they are written back out when the
		/// object is serialized again.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

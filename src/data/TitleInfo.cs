/*
 * Pairs a title_id with an own value as a protobuf-net message. BossUserData and CenterData keep
 * lists of these records.
 */
using System;
using System.ComponentModel;
using global::ProtoBuf;

namespace data
{
	[Serializable]
	[ProtoContract(Name="TitleInfo")]
	public class TitleInfo : IExtensible
	{
		private int _title_id;

		private int _own;

		private IExtension extensionObject;

		[DefaultValue(0)]
		[ProtoMember(1, IsRequired=false, Name="title_id", DataFormat=DataFormat.TwosComplement)]
		public int title_id
		{
			get
			{
				return _title_id;
			}
			set
			{
				_title_id = value;
			}
		}

		/// <summary>
		/// Plain int varint under tag 2. Zero is the default and is omitted, so an absent field
		/// also reads back as 0.
		/// </summary>
		[DefaultValue(0)]
		[ProtoMember(2, IsRequired=false, Name="own", DataFormat=DataFormat.TwosComplement)]
		public int own
		{
			get
			{
				return _own;
			}
			set
			{
				_own = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

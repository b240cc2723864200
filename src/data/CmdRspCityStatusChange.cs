/*
 * Pairs an int uin at tag 1 with three optional nested messages at tags 2 to 4: SourceChangeInfo,
 * DBHeroInfo and HeroChangeInfo. Nested properties that are null are omitted when writing, and so
 * is a zero uin. A reader should therefore null-check each nested property and treat a uin of 0 as
 * possibly absent.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace data
{
	[ProtoBuf.ProtoContract(Name="CmdRspCityStatusChange")]
	[Serializable]
	public class CmdRspCityStatusChange : IExtensible
	{
		private int _uin;
		/// <summary>
		/// Encoded as a plain varint after the key byte 0x08: 300 takes two bytes, 0xAC 0x02, while
		/// any negative uin takes ten.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name="uin", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int uin
		{
			get { return this._uin;}
			set { this._uin = value;}
		}

		private data.SourceChangeInfo _source_change_info;
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name="source_change_info", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public data.SourceChangeInfo source_change_info
		{
			get { return this._source_change_info;}
			set { this._source_change_info = value;}
		}

		private data.DBHeroInfo _hero_info;
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name="hero_info", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public data.DBHeroInfo hero_info
		{
			get { return this._hero_info;}
			set { this._hero_info = value;}
		}

		private data.HeroChangeInfo _hero_change_info;
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name="hero_change_info", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public data.HeroChangeInfo hero_change_info
		{
			get { return this._hero_change_info;}
			set { this._hero_change_info = value;}
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

}

/*
 * Defines a message with an int cash at tag 1 and a repeated DBItemInfo field at tag 2. Each list
 * element is written as its own length-prefixed tag-2 record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace data
{
	[ProtoBuf.ProtoContract(Name="CmdRspNoticeCashOrGoodsUpdate")]
	[Serializable]
	public class CmdRspNoticeCashOrGoodsUpdate : IExtensible
	{
		private int _cash;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name="cash", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int cash
		{
			get { return this._cash;}
			set { this._cash = value;}
		}

		/// <summary>
		/// Get-only and readonly, so deserialization adds decoded items to this existing list; an
		/// empty list writes nothing.
		/// </summary>
		private readonly List<data.DBItemInfo> _item_list = new List<data.DBItemInfo>();
		[ProtoBuf.ProtoMember(2, Name="item_list", DataFormat = DataFormat.Default)]
		public List<data.DBItemInfo> item_list
		{
			get { return this._item_list;}
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

}

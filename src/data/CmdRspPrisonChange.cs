/*
 * Wraps a single repeated DBPrisonInfo field at tag 1. The readonly list is never null,
 * deserializing appends each decoded element to it, and an empty message yields an empty list.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace data
{
	[ProtoBuf.ProtoContract(Name="CmdRspPrisonChange")]
	[Serializable]
	public class CmdRspPrisonChange : IExtensible
	{
		private readonly List<data.DBPrisonInfo> _prision_info_change = new List<data.DBPrisonInfo>();
		[ProtoBuf.ProtoMember(1, Name="prision_info_change", DataFormat = DataFormat.Default)]
		public List<data.DBPrisonInfo> prision_info_change
		{
			get { return this._prision_info_change;}
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

}

/*
 * Carries three optional nested messages: two Position values at tags 1 and 2 and an ArmyInfo at
 * tag 3. Each one is written as a length-prefixed sub-message. A null property is left out of the
 * output, so after deserialization any of the three can still be null and callers must check
 * before use.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace data
{
	[ProtoBuf.ProtoContract(Name="CmdReqUnlockFileAndSendTroop")]
	[Serializable]
	public class CmdReqUnlockFileAndSendTroop : IExtensible
	{
		private data.Position _taget_position;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name="taget_position", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public data.Position taget_position
		{
			get { return this._taget_position;}
			set { this._taget_position = value;}
		}

		private data.Position _from_position;
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name="from_position", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public data.Position from_position
		{
			get { return this._from_position;}
			set { this._from_position = value;}
		}

		private data.ArmyInfo _army_info;
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name="army_info", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public data.ArmyInfo army_info
		{
			get { return this._army_info;}
			set { this._army_info = value;}
		}

		private IExtension extensionObject;
		/// <summary>
		/// Explicit interface member that keeps fields with undeclared tags read from the input, so
		/// they are written back out when this object is reserialized.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

}

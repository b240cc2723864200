/*
 * Defines one protobuf-net message with three optional int fields at tags 1 to 3, which the
 * serializer reads and writes through the public properties. Each int is sent as a plain varint. A
 * field left at 0 is not written, so a receiver cannot tell an explicit zero from an absent field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace data
{
	[ProtoBuf.ProtoContract(Name="CmdReqUnionArmySpeed")]
	[Serializable]
	public class CmdReqUnionArmySpeed : IExtensible
	{
		private int _army_user;
		/// <summary>
		/// Tag numbers, not names, identify fields on the wire, so renumbering breaks existing
		/// peers.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name="army_user", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int army_user
		{
			get { return this._army_user;}
			set { this._army_user = value;}
		}

		private int _army_inst_id;
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name="army_inst_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int army_inst_id
		{
			get { return this._army_inst_id;}
			set { this._army_inst_id = value;}
		}

		private int _item_id;
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name="item_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int item_id
		{
			get { return this._item_id;}
			set { this._item_id = value;}
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

}

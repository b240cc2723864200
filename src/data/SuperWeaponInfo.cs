/*
 * Describes one entry by three integers, type, inst_id and status at tags 1 to 3, as a
 * protobuf-net message. The same shape appears singly in the two responses that hold a
 * SuperWeaponInfo and as list items in DBSuperWeaponInfo.
 */
namespace data
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SuperWeaponInfo")]
	public class SuperWeaponInfo : global::ProtoBuf.IExtensible
	{
		
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		
		private int _inst_id = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="inst_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int inst_id
		{
			get { return _inst_id; }
			set { _inst_id = value; }
		}
		
		/// <summary>
		/// status is a bare int with no listed values, and 0 is both its default and what a reader
		/// gets when tag 3 is absent.
		/// </summary>
		private int _status = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

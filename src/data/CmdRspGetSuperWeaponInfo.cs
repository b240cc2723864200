/*
 * Response message wrapping one SuperWeaponInfo with type, inst_id and status at tag 1. If the tag
 * is absent info stays null, and a null info is not written, so check it before use.
 */
namespace data
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CmdRspGetSuperWeaponInfo")]
	public class CmdRspGetSuperWeaponInfo : global::ProtoBuf.IExtensible
	{
		
		private SuperWeaponInfo _info = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public SuperWeaponInfo info
		{
			get { return _info; }
			set { _info = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

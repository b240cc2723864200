/*
 * Request message of three integers, type, build_type and cash at tags 1 to 3, serialized by
 * protobuf-net. CmdRspBuildSuperWeapon shares type at tag 1 but puts cash at tag 2.
 */
namespace data
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CmdReqBuildSuperWeapon")]
	public class CmdReqBuildSuperWeapon : global::ProtoBuf.IExtensible
	{
		
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		
		private int _build_type = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="build_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int build_type
		{
			get { return _build_type; }
			set { _build_type = value; }
		}
		
		/// <summary>
		/// cash is tag 3 here but tag 2 in CmdRspBuildSuperWeapon, so code copying between the two
		/// must go by property, not by tag; a 0 is not sent and reads back as 0.
		/// </summary>
		private int _cash = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cash
		{
			get { return _cash; }
			set { _cash = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

/*
 * Request message whose only content is the integer get_forge_info at tag 1. When it is 0 the
 * field is omitted and the body is empty; CmdRspGetForgeInfo, a separate contract, carries a
 * ForgeInfo.
 */
namespace data
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CmdReqGetForgeInfo")]
	public class CmdReqGetForgeInfo : global::ProtoBuf.IExtensible
	{
		
		private int _get_forge_info = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="get_forge_info", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int get_forge_info
		{
			get { return _get_forge_info; }
			set { _get_forge_info = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

/*
 * Response message wrapping a single ForgeInfo at tag 1. When the tag is missing forge_info stays
 * null, and a null value is left out on write, so callers check it before reading its contents.
 */
namespace data
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CmdRspGetForgeInfo")]
	public class CmdRspGetForgeInfo : global::ProtoBuf.IExtensible
	{
		
		private ForgeInfo _forge_info = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="forge_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ForgeInfo forge_info
		{
			get { return _forge_info; }
			set { _forge_info = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

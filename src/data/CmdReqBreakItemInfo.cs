/*
 * Request message with one integer, break_item_id at tag 1; CmdRspBreakItemInfo has the same field
 * at the same tag. When it is 0 the field is omitted, so the message serializes to no bytes.
 */
namespace data
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CmdReqBreakItemInfo")]
	public class CmdReqBreakItemInfo : global::ProtoBuf.IExtensible
	{
		
		private int _break_item_id = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="break_item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int break_item_id
		{
			get { return _break_item_id; }
			set { _break_item_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

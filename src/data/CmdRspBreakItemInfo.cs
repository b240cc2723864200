/*
 * Response message pairing break_item_id at tag 1 with a repeated list of ForgeItemInfo messages
 * at tag 2.
 */
namespace data
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CmdRspBreakItemInfo")]
	public class CmdRspBreakItemInfo : global::ProtoBuf.IExtensible
	{
		
		private int _break_item_id = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="break_item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int break_item_id
		{
			get { return _break_item_id; }
			set { _break_item_id = value; }
		}
		
		/// <summary>
		/// The list is created with the object and has no setter, so protobuf-net adds decoded
		/// items to it, and reading into an existing instance appends rather than replaces. Each
		/// item is written as its own tag-2 entry, and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ForgeItemInfo> _item_info = new global::System.Collections.Generic.List<ForgeItemInfo>();
		[global::ProtoBuf.ProtoMember(2, Name="item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ForgeItemInfo> item_info
		{
			get { return _item_info; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

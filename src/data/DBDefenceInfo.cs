/*
 * Carries three repeated lists of DefenceInfo (defence_list, destory_list, doing_info) and five
 * ulong values, source1 to source5, as one protobuf-net message. The three lists share an element
 * type but have separate field numbers 1, 2 and 8, so an item's list is known only by the field it
 * arrived in. Each list is owned by this object and filled in place on reading.
 */
namespace data
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DBDefenceInfo")]
	public class DBDefenceInfo : global::ProtoBuf.IExtensible
	{
		public DBDefenceInfo() {}
		
		/// <summary>
		/// Readonly and getter-only, so protobuf-net adds decoded DefenceInfo items to this
		/// instance. Reading into a non-empty object appends to what is already there.
		/// </summary>
		private readonly global::System.Collections.Generic.List<DefenceInfo> _defence_list = new global::System.Collections.Generic.List<DefenceInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"defence_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DefenceInfo> defence_list
		{
			get { return _defence_list; }
		}
	
		private readonly global::System.Collections.Generic.List<DefenceInfo> _destory_list = new global::System.Collections.Generic.List<DefenceInfo>();
		[global::ProtoBuf.ProtoMember(2, Name=@"destory_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DefenceInfo> destory_list
		{
			get { return _destory_list; }
		}
	
		/// <summary>
		/// A ulong with TwosComplement is written as an unsigned varint. A 0 is skipped because of
		/// the DefaultValue, and ulong.MaxValue takes ten bytes.
		/// </summary>
		private ulong _source1;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"source1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong source1
		{
			get { return _source1; }
			set { _source1 = value; }
		}
		private ulong _source2;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"source2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong source2
		{
			get { return _source2; }
			set { _source2 = value; }
		}
		private ulong _source3;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"source3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong source3
		{
			get { return _source3; }
			set { _source3 = value; }
		}
		private ulong _source4;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"source4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong source4
		{
			get { return _source4; }
			set { _source4 = value; }
		}
		private ulong _source5;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"source5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong source5
		{
			get { return _source5; }
			set { _source5 = value; }
		}
		/// <summary>
		/// Uses number 8, apart from the first two lists. On the wire only the number tells
		/// doing_info items from defence_list or destory_list items, so these three numbers must
		/// not be swapped.
		/// </summary>
		private readonly global::System.Collections.Generic.List<DefenceInfo> _doing_info = new global::System.Collections.Generic.List<DefenceInfo>();
		[global::ProtoBuf.ProtoMember(8, Name=@"doing_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<DefenceInfo> doing_info
		{
			get { return _doing_info; }
		}
	
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

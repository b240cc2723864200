/*
 * Carries a type plus six integers, source1 to source6 at tags 2 to 7, as one protobuf-net
 * message. Each source is its own scalar rather than a repeated field, so adding a seventh needs a
 * new property with a new tag. Every field defaults to 0 and is skipped at 0, so a message setting
 * only type and source3 carries just tags 1 and 4.
 */
namespace data
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SuperWeaponBuildingInfo")]
	public class SuperWeaponBuildingInfo : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// type shares tag 1 with the type fields of SuperWeaponInfo and the build messages, but
		/// these are separate contracts, so matching numbers link nothing on the wire.
		/// </summary>
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		
		private int _source1 = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="source1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int source1
		{
			get { return _source1; }
			set { _source1 = value; }
		}
		
		private int _source2 = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="source2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int source2
		{
			get { return _source2; }
			set { _source2 = value; }
		}
		
		private int _source3 = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="source3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int source3
		{
			get { return _source3; }
			set { _source3 = value; }
		}
		
		private int _source4 = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="source4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int source4
		{
			get { return _source4; }
			set { _source4 = value; }
		}
		
		private int _source5 = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="source5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int source5
		{
			get { return _source5; }
			set { _source5 = value; }
		}
		
		/// <summary>
		/// source6, the last field, is at tag 7, one above its suffix because type holds tag 1.
		/// </summary>
		private int _source6 = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="source6", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int source6
		{
			get { return _source6; }
			set { _source6 = value; }
		}
		/// <summary>
		/// Tags outside 1 to 7 read from a peer land here and go back out on write, so they survive
		/// a round trip through this class.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

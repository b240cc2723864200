/*
 * Holds six integers, type, armylose, armyleft, armyrecover, inst_id and index, as one
 * protobuf-net message at tags 1 to 6; UserArmyResult carries a repeated list of these. Each
 * property only stores and returns its backing field, with no checks or ranges.
 */
namespace data
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ArmyResult")]
	public class ArmyResult : global::ProtoBuf.IExtensible
	{
		
		private int _type = default(int);
		/// <summary>
		/// The tag number, not the Name, binds the field on the wire, so changing it breaks
		/// exchange with peers using this contract. TwosComplement writes a plain varint, so a
		/// negative value takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		
		private int _armylose = default(int);
		/// <summary>
		/// The member is not required and its DefaultValue is 0, so a 0 is left out on write and
		/// reads back as 0; a zero and an absent field look the same.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="armylose", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int armylose
		{
			get { return _armylose; }
			set { _armylose = value; }
		}
		
		private int _armyleft = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="armyleft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int armyleft
		{
			get { return _armyleft; }
			set { _armyleft = value; }
		}
		
		private int _armyrecover = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="armyrecover", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int armyrecover
		{
			get { return _armyrecover; }
			set { _armyrecover = value; }
		}
		
		private int _inst_id = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="inst_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int inst_id
		{
			get { return _inst_id; }
			set { _inst_id = value; }
		}
		
		private int _index = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}
		/// <summary>
		/// Keeps fields whose tags this contract does not list, so they survive a read and rewrite;
		/// GetExtensionObject creates the store only when createIfMissing is true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

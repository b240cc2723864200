/*
 * Two integers, begin_time at tag 1 and last_time at tag 2, form a protobuf-net message that
 * DBSuperWeaponInfo holds. Both default to 0 and are dropped from the wire at 0; nothing here
 * checks their order or relation.
 */
namespace data
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ProtectCircle")]
	public class ProtectCircle : global::ProtoBuf.IExtensible
	{
		
		private int _begin_time = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="begin_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int begin_time
		{
			get { return _begin_time; }
			set { _begin_time = value; }
		}
		
		private int _last_time = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="last_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int last_time
		{
			get { return _last_time; }
			set { _last_time = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

/*
 * Response message of five members: type and cash as integers, then ProgressInfo, SourceChangeInfo
 * and SuperWeaponInfo messages at tags 3 to 5. Nested members start null and stay null when their
 * tag is absent, so readers check each before use.
 */
namespace data
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CmdRspBuildSuperWeapon")]
	public class CmdRspBuildSuperWeapon : global::ProtoBuf.IExtensible
	{
		
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		
		/// <summary>
		/// cash sits at tag 2 here, unlike tag 3 in CmdReqBuildSuperWeapon.
		/// </summary>
		private int _cash = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cash
		{
			get { return _cash; }
			set { _cash = value; }
		}
		
		/// <summary>
		/// A null reference is skipped on write, while a non-null one is written as a
		/// length-prefixed submessage even when all its own fields are defaults, so null and an
		/// empty object differ on the wire.
		/// </summary>
		private ProgressInfo _progress_info = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="progress_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProgressInfo progress_info
		{
			get { return _progress_info; }
			set { _progress_info = value; }
		}
		
		private SourceChangeInfo _source_change_info = null;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="source_change_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public SourceChangeInfo source_change_info
		{
			get { return _source_change_info; }
			set { _source_change_info = value; }
		}
		
		/// <summary>
		/// Has the same SuperWeaponInfo shape, type, inst_id and status, used in
		/// CmdRspGetSuperWeaponInfo and in the DBSuperWeaponInfo list.
		/// </summary>
		private SuperWeaponInfo _super_weapon_info = null;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="super_weapon_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public SuperWeaponInfo super_weapon_info
		{
			get { return _super_weapon_info; }
			set { _super_weapon_info = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

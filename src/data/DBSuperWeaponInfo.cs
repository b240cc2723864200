/*
 * Groups an inst_id with a repeated list of SuperWeaponInfo entries and two optional nested
 * messages, EnergyCircle and ProtectCircle, in one protobuf-net message. The list belongs to the
 * instance and is filled by appending, while the circles are replaced whole through their setters
 * and may be null.
 */
namespace data
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="DBSuperWeaponInfo")]
	public class DBSuperWeaponInfo : global::ProtoBuf.IExtensible
	{
		
		private int _inst_id = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="inst_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int inst_id
		{
			get { return _inst_id; }
			set { _inst_id = value; }
		}
		
		/// <summary>
		/// Each element goes on the wire as its own tag-2 submessage, in list order, and comes back
		/// in that order; reading into an instance that already holds items appends to them, so
		/// clear the list before reusing an object.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SuperWeaponInfo> _super_weapon_list = new global::System.Collections.Generic.List<SuperWeaponInfo>();
		[global::ProtoBuf.ProtoMember(2, Name="super_weapon_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SuperWeaponInfo> super_weapon_list
		{
			get { return _super_weapon_list; }
		}
		
		/// <summary>
		/// When tag 3 is missing, energy_circle stays null.
		/// </summary>
		private EnergyCircle _energy_circle = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="energy_circle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public EnergyCircle energy_circle
		{
			get { return _energy_circle; }
			set { _energy_circle = value; }
		}
		
		private ProtectCircle _protect_circle = null;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="protect_circle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtectCircle protect_circle
		{
			get { return _protect_circle; }
			set { _protect_circle = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

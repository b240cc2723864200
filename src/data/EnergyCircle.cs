/*
 * Three numeric fields, max, energy and energy_charge_time, form one protobuf-net message that
 * DBSuperWeaponInfo holds. Nothing here ties energy to max, so any limit must be kept by the code
 * that sets them.
 */
namespace data
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="EnergyCircle")]
	public class EnergyCircle : global::ProtoBuf.IExtensible
	{
		
		private int _max = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int max
		{
			get { return _max; }
			set { _max = value; }
		}
		
		private int _energy = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int energy
		{
			get { return _energy; }
			set { _energy = value; }
		}
		
		/// <summary>
		/// Unlike the two int fields, this is unsigned; TwosComplement on a uint still writes a
		/// plain varint, so values above int.MaxValue fit, with 4000000000 taking five bytes.
		/// </summary>
		private uint _energy_charge_time = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="energy_charge_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint energy_charge_time
		{
			get { return _energy_charge_time; }
			set { _energy_charge_time = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

/*
 * Gathers, under a user_name and uin, a repeated list of ArmyResult entries with integer counters,
 * five rob_source amounts and isAttack in one protobuf-net message. Scalars default to 0 or an
 * empty string and are omitted at that value. The list belongs to the instance and is only
 * appended to when read.
 */
namespace data
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="UserArmyResult")]
	public class UserArmyResult : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// Written as length-delimited UTF-8 bytes. The default is string.Empty rather than null,
		/// so an unset name reads as "" and an empty name is not sent.
		/// </summary>
		private string _user_name = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string user_name
		{
			get { return _user_name; }
			set { _user_name = value; }
		}
		
		/// <summary>
		/// Each ArmyResult is written as its own tag-2 submessage. The list has no setter, so
		/// callers fill it with Add, and reading into a used instance adds after the items already
		/// there: two old plus three read gives five.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ArmyResult> _army_result = new global::System.Collections.Generic.List<ArmyResult>();
		[global::ProtoBuf.ProtoMember(2, Name="army_result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ArmyResult> army_result
		{
			get { return _army_result; }
		}
		
		private int _destory_defence_num = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="destory_defence_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int destory_defence_num
		{
			get { return _destory_defence_num; }
			set { _destory_defence_num = value; }
		}
		
		private int _kill_army_num = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="kill_army_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int kill_army_num
		{
			get { return _kill_army_num; }
			set { _kill_army_num = value; }
		}
		
		/// <summary>
		/// rob_source1 to rob_source5 take tags 5 to 9 in order; this message has five while
		/// SuperWeaponBuildingInfo has six source fields, so the two do not line up one to one.
		/// </summary>
		private int _rob_source1 = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="rob_source1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rob_source1
		{
			get { return _rob_source1; }
			set { _rob_source1 = value; }
		}
		
		private int _rob_source2 = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="rob_source2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rob_source2
		{
			get { return _rob_source2; }
			set { _rob_source2 = value; }
		}
		
		private int _rob_source3 = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="rob_source3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rob_source3
		{
			get { return _rob_source3; }
			set { _rob_source3 = value; }
		}
		
		private int _rob_source4 = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="rob_source4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rob_source4
		{
			get { return _rob_source4; }
			set { _rob_source4 = value; }
		}
		
		private int _rob_source5 = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="rob_source5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rob_source5
		{
			get { return _rob_source5; }
			set { _rob_source5 = value; }
		}
		
		/// <summary>
		/// uin sits after the rob fields at tag 10; tags 1 to 15 each fit in one key byte, so all
		/// eleven tags here cost one byte apiece.
		/// </summary>
		private int _uin = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="uin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int uin
		{
			get { return _uin; }
			set { _uin = value; }
		}
		
		/// <summary>
		/// isAttack is an int, not a bool, so any integer may arrive; 0 is both the default and
		/// what a reader gets when tag 11 is absent.
		/// </summary>
		private int _isAttack = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="isAttack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int isAttack
		{
			get { return _isAttack; }
			set { _isAttack = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

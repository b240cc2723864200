/*
 * Carries two integers as a protobuf-net message, buff_id at tag 1 and buff_param at tag 2. Both
 * default to 0, and a 0 is not written.
 */
namespace data
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="BuffResult")]
	public class BuffResult : global::ProtoBuf.IExtensible
	{
		
		private int _buff_id = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="buff_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int buff_id
		{
			get { return _buff_id; }
			set { _buff_id = value; }
		}
		
		private int _buff_param = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="buff_param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int buff_param
		{
			get { return _buff_param; }
			set { _buff_param = value; }
		}
		/// <summary>
		/// Unknown tags read in are kept here and written back out, so extra fields from a sender
		/// are not lost.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

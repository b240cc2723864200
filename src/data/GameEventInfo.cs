/*
 * Defines protobuf-net message contracts for game events and a few related requests and responses;
 * the classes only store values and contain no logic. Messages nest: GameEventInfo and
 * CmdRspNoticeEventPoints each carry a list of OnceEventInfo, EventInfo holds an optional
 * PersonEventInfo and UnionEventInfo, and both of those hold lists of RankSection.
 * CmdRspGetEventInfo wraps one EventInfo, and CmdRspGetEventList carries a list of EventBaseInfo.
 * Every class implements IExtensible, so fields with tags it does not declare are kept and written
 * back out rather than dropped.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace data
{
	/// <summary>
	/// The ProtoContract Name is the message name protobuf-net uses when it builds a schema. On the
	/// wire only the ProtoMember tag numbers count. Renaming a property is therefore harmless, but
	/// renumbering a tag breaks compatibility with any peer that still uses the old number.
	/// </summary>
	[Serializable, ProtoContract(Name=@"GameEventInfo")]
	public class GameEventInfo : IExtensible
	{
		/// <summary>
		/// The list is readonly and the property has only a getter, because protobuf-net
		/// deserializes a repeated field by adding items to the list the getter returns. The list
		/// is never null. An empty list writes nothing and reads back as an empty list.
		/// </summary>
		private readonly List<OnceEventInfo> _event_info = new List<OnceEventInfo>();
		[ProtoMember(1, Name=@"event_info")]
		public List<OnceEventInfo> event_info
		{
			get { return _event_info; }
		}
  
		private int _person_sec = default(int);
		/// <summary>
		/// With IsRequired false and a default of 0, a zero value is not written at all, so the
		/// reader cannot tell an absent field from an explicit 0. TwosComplement writes a plain
		/// varint: 300 takes two bytes (0xAC 0x02), but -1 takes ten bytes because the int is
		/// sign-extended to 64 bits.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"person_sec", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int person_sec
		{
			get { return _person_sec; }
			set { _person_sec = value; }
		}
		private int _union_sec = default(int);
		/// <summary>
		/// Tags 3 to 6 use the same zero-omitted varint encoding as person_sec. Each int here is
		/// stored independently, and nothing in this class relates one value to another.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"union_sec", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int union_sec
		{
			get { return _union_sec; }
			set { _union_sec = value; }
		}
		private int _hell_sec = default(int);
		[ProtoMember(4, IsRequired = false, Name=@"hell_sec", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int hell_sec
		{
			get { return _hell_sec; }
			set { _hell_sec = value; }
		}
		private int _king_person_sec = default(int);
		[ProtoMember(5, IsRequired = false, Name=@"king_person_sec", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int king_person_sec
		{
			get { return _king_person_sec; }
			set { _king_person_sec = value; }
		}
		private int _king_union_sec = default(int);
		[ProtoMember(6, IsRequired = false, Name=@"king_union_sec", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int king_union_sec
		{
			get { return _king_union_sec; }
			set { _king_union_sec = value; }
		}
		/// <summary>
		/// Holds the fields read with tags this class does not declare, so that reserializing the
		/// object writes them back unchanged. It stays null until something asks for it to be
		/// created.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Delegates to the library helper, which receives the field by ref. When createIfMissing
		/// is true, the helper creates the extension and stores it in extensionObject. When it is
		/// false, the helper returns the current value, which may be null.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
	
	/// <summary>
	/// The element type of the event_info lists in GameEventInfo and CmdRspNoticeEventPoints. Tag
	/// numbers are scoped to each message, so OnceEventInfo's person_sec uses tag 6 here while
	/// GameEventInfo's uses tag 2.
	/// </summary>
	[Serializable, ProtoContract(Name=@"OnceEventInfo")]
	public class OnceEventInfo : IExtensible
	{
        
		private int _event_id = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"event_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int event_id
		{
			get { return _event_id; }
			set { _event_id = value; }
		}
		private int _event_type = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"event_type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int event_type
		{
			get { return _event_type; }
			set { _event_type = value; }
		}
		private ulong _point = default(ulong);
		/// <summary>
		/// An unsigned 64-bit value written as a plain varint. For example, 100 fits in one byte,
		/// while values near the ulong maximum take ten bytes. Zero is omitted.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"point", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(ulong))]
		public ulong point
		{
			get { return _point; }
			set { _point = value; }
		}
		private uint _end_time = default(uint);
		/// <summary>
		/// A uint written as a varint takes at most five bytes. No check ties end_time to any other
		/// field in this class.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"end_time", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint end_time
		{
			get { return _end_time; }
			set { _end_time = value; }
		}
		private int _save_flag = default(int);
		/// <summary>
		/// An int like the other scalars here. Only 0 is treated as the default and left off the
		/// wire; any other value, including a negative one, is written.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name=@"save_flag", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int save_flag
		{
			get { return _save_flag; }
			set { _save_flag = value; }
		}
		private int _person_sec = default(int);
		[ProtoMember(6, IsRequired = false, Name=@"person_sec", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int person_sec
		{
			get { return _person_sec; }
			set { _person_sec = value; }
		}
		private int _union_sec = default(int);
		[ProtoMember(7, IsRequired = false, Name=@"union_sec", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int union_sec
		{
			get { return _union_sec; }
			set { _union_sec = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
	
	/// <summary>
	/// Tag 1 has the same wire shape as GameEventInfo's tag 1. If GameEventInfo bytes are read into
	/// this class, event_info is filled, and tags 2 to 6 land in the extension object instead of
	/// being lost.
	/// </summary>
	[Serializable, ProtoContract(Name=@"CmdRspNoticeEventPoints")]
	public class CmdRspNoticeEventPoints : IExtensible
	{
        
		private readonly List<OnceEventInfo> _event_info = new List<OnceEventInfo>();
		[ProtoMember(1, Name=@"event_info")]
		public List<OnceEventInfo> event_info
		{
			get { return _event_info; }
		}
  
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
	
	/// <summary>
	/// The same names appear as in OnceEventInfo, but the tags differ: event_type is 1 here and 2
	/// there, and end_time is 2 here and 4 there. Bytes from one class read into the other put
	/// values into the wrong fields.
	/// </summary>
	[Serializable, ProtoContract(Name=@"DBUserEventInfo")]
	public class DBUserEventInfo : IExtensible
	{
		private int _event_type = default(int);
		/// <summary>
		/// Tag 1 here is event_type, whereas tag 1 in OnceEventInfo is event_id. This is why the
		/// two messages must not be swapped.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"event_type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int event_type
		{
			get { return _event_type; }
			set { _event_type = value; }
		}
		private uint _end_time = default(uint);
		[ProtoMember(2, IsRequired = false, Name=@"end_time", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint end_time
		{
			get { return _end_time; }
			set { _end_time = value; }
		}
		private ulong _point = default(ulong);
		[ProtoMember(3, IsRequired = false, Name=@"point", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(ulong))]
		public ulong point
		{
			get { return _point; }
			set { _point = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
	
	/// <summary>
	/// Holds four repeated fields. Nothing in this class checks that their lengths match or that
	/// point_section is ordered; the lists are written exactly as filled.
	/// </summary>
	[Serializable, ProtoContract(Name=@"PersonEventInfo")]
	public class PersonEventInfo : IExtensible
	{
        
		private readonly List<int> _point_section = new List<int>();
		/// <summary>
		/// Without IsPacked, each element is written with its own tag. For example, [10, 20, 30]
		/// costs three tag bytes of 0x08 plus three one-byte values, six bytes in all, and reads
		/// back in the same order.
		/// </summary>
		[ProtoMember(1, Name=@"point_section", DataFormat = DataFormat.TwosComplement)]
		public List<int> point_section
		{
			get { return _point_section; }
		}
  
		private readonly List<int> _prize = new List<int>();
		[ProtoMember(2, Name=@"prize", DataFormat = DataFormat.TwosComplement)]
		public List<int> prize
		{
			get { return _prize; }
		}
  
		private readonly List<int> _rank_gift = new List<int>();
		[ProtoMember(3, Name=@"rank_gift", DataFormat = DataFormat.TwosComplement)]
		public List<int> rank_gift
		{
			get { return _rank_gift; }
		}
  
		private readonly List<RankSection> _rank_section = new List<RankSection>();
		/// <summary>
		/// Elements are nested messages, each written as a tag, a length and then its body. Element
		/// order is preserved on the round trip.
		/// </summary>
		[ProtoMember(4, Name=@"rank_section")]
		public List<RankSection> rank_section
		{
			get { return _rank_section; }
		}
  
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
	
	/// <summary>
	/// Holds a pair of ints with no check that min is at most max. A section with both values at 0
	/// still keeps its place in a list: it is written as a tag plus a zero length, two bytes in
	/// all, and reads back as a new RankSection with zeros.
	/// </summary>
	[Serializable, ProtoContract(Name=@"RankSection")]
	public class RankSection : IExtensible
	{
        
		private int _min = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"min", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int min
		{
			get { return _min; }
			set { _min = value; }
		}
		private int _max = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"max", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int max
		{
			get { return _max; }
			set { _max = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}

	/// <summary>
	/// Uses the same tags 1 to 4 with the same wire types as PersonEventInfo, so bytes written by
	/// one class read correctly into the other, field for field, even though the names differ.
	/// </summary>
	[Serializable, ProtoContract(Name=@"UnionEventInfo")]
	public class UnionEventInfo : IExtensible
	{
        
		private readonly List<int> _union_point_section = new List<int>();
		/// <summary>
		/// A repeated int written unpacked, one tag per element, like the lists in PersonEventInfo.
		/// </summary>
		[ProtoMember(1, Name=@"union_point_section", DataFormat = DataFormat.TwosComplement)]
		public List<int> union_point_section
		{
			get { return _union_point_section; }
		}
  
		private readonly List<int> _union_prize = new List<int>();
		[ProtoMember(2, Name=@"union_prize", DataFormat = DataFormat.TwosComplement)]
		public List<int> union_prize
		{
			get { return _union_prize; }
		}
  
		private readonly List<int> _union_rank_prize = new List<int>();
		[ProtoMember(3, Name=@"union_rank_prize", DataFormat = DataFormat.TwosComplement)]
		public List<int> union_rank_prize
		{
			get { return _union_rank_prize; }
		}
  
		private readonly List<RankSection> _rank_section = new List<RankSection>();
		[ProtoMember(4, Name=@"rank_section")]
		public List<RankSection> rank_section
		{
			get { return _rank_section; }
		}
  
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
	
	/// <summary>
	/// Combines scalar settings, two int lists, the two nested section messages and a server list
	/// into one message. It is carried to clients by CmdRspGetEventInfo.
	/// </summary>
	[Serializable, ProtoContract(Name=@"EventInfo")]
	public class EventInfo : IExtensible
	{
        
		private int _event_id = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"event_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int event_id
		{
			get { return _event_id; }
			set { _event_id = value; }
		}
		private int _type = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _diff_type = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"diff_type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int diff_type
		{
			get { return _diff_type; }
			set { _diff_type = value; }
		}
		private readonly List<int> _point_type = new List<int>();
		/// <summary>
		/// Nothing here keeps point_type and point_ratio the same length. Any index-by-index
		/// pairing between them is not enforced by this class.
		/// </summary>
		[ProtoMember(4, Name=@"point_type", DataFormat = DataFormat.TwosComplement)]
		public List<int> point_type
		{
			get { return _point_type; }
		}
  
		private readonly List<int> _point_ratio = new List<int>();
		[ProtoMember(5, Name=@"point_ratio", DataFormat = DataFormat.TwosComplement)]
		public List<int> point_ratio
		{
			get { return _point_ratio; }
		}
  
		private PersonEventInfo _person_event_info = null;
		/// <summary>
		/// A null nested message is not written, so the reader also gets null. A non-null but empty
		/// PersonEventInfo is still written as a tag and a zero length, and reads back as a
		/// non-null instance. Null and empty therefore stay distinguishable.
		/// </summary>
		[ProtoMember(6, IsRequired = false, Name=@"person_event_info", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public PersonEventInfo person_event_info
		{
			get { return _person_event_info; }
			set { _person_event_info = value; }
		}
		private UnionEventInfo _union_event_info = null;
		/// <summary>
		/// Encoded the same way as person_event_info: null stays null, and an empty instance
		/// survives the round trip as an instance.
		/// </summary>
		[ProtoMember(7, IsRequired = false, Name=@"union_event_info", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public UnionEventInfo union_event_info
		{
			get { return _union_event_info; }
			set { _union_event_info = value; }
		}
		private int _table_id = default(int);
		[ProtoMember(8, IsRequired = false, Name=@"table_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int table_id
		{
			get { return _table_id; }
			set { _table_id = value; }
		}
		private readonly List<int> _VSServer = new List<int>();
		/// <summary>
		/// The property name is used as it stands, including its case, as the contract name. The
		/// wire still depends only on tag 9.
		/// </summary>
		[ProtoMember(9, Name=@"VSServer", DataFormat = DataFormat.TwosComplement)]
		public List<int> VSServer
		{
			get { return _VSServer; }
		}
  
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
	
	/// <summary>
	/// All eight fields are scalar ints that default to 0. A request with every field left at 0
	/// serializes to zero bytes, and an empty buffer deserializes back into that same all-zero
	/// request.
	/// </summary>
	[Serializable, ProtoContract(Name=@"CmdReqGetEventInfo")]
	public class CmdReqGetEventInfo : IExtensible
	{
        
		private int _event_type = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"event_type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int event_type
		{
			get { return _event_type; }
			set { _event_type = value; }
		}
		private int _user_level = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"user_level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int user_level
		{
			get { return _user_level; }
			set { _user_level = value; }
		}
		private int _union_id = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"union_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int union_id
		{
			get { return _union_id; }
			set { _union_id = value; }
		}
		private int _union_level = default(int);
		[ProtoMember(4, IsRequired = false, Name=@"union_level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int union_level
		{
			get { return _union_level; }
			set { _union_level = value; }
		}
		private int _event_id = default(int);
		[ProtoMember(5, IsRequired = false, Name=@"event_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int event_id
		{
			get { return _event_id; }
			set { _event_id = value; }
		}
		private int _person_sec = default(int);
		[ProtoMember(6, IsRequired = false, Name=@"person_sec", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int person_sec
		{
			get { return _person_sec; }
			set { _person_sec = value; }
		}
		private int _union_sec = default(int);
		[ProtoMember(7, IsRequired = false, Name=@"union_sec", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int union_sec
		{
			get { return _union_sec; }
			set { _union_sec = value; }
		}
		private int _server_id = default(int);
		[ProtoMember(8, IsRequired = false, Name=@"server_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int server_id
		{
			get { return _server_id; }
			set { _server_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
	
	[Serializable, ProtoContract(Name=@"CmdRspGetEventInfo")]
	public class CmdRspGetEventInfo : IExtensible
	{
		private EventInfo _event_info = null;
		/// <summary>
		/// The default is null and a null value is not written. A receiver must therefore check
		/// event_info for null before reading the nested fields.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"event_info", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public EventInfo event_info
		{
			get { return _event_info; }
			set { _event_info = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
	
	/// <summary>
	/// Here type is tag 1, whereas in EventInfo type is tag 2. The two messages are separate
	/// contracts and are not wire-compatible.
	/// </summary>
	[Serializable, ProtoContract(Name=@"EventBaseInfo")]
	public class EventBaseInfo : IExtensible
	{
        
		private int _type = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private uint _begin_time = default(uint);
		/// <summary>
		/// begin_time and total_time are uints written as varints. No relation between them is
		/// enforced in this class.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"begin_time", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint begin_time
		{
			get { return _begin_time; }
			set { _begin_time = value; }
		}
		private uint _total_time = default(uint);
		[ProtoMember(3, IsRequired = false, Name=@"total_time", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint total_time
		{
			get { return _total_time; }
			set { _total_time = value; }
		}
		private int _status = default(int);
		[ProtoMember(4, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}
		private int _pvp_mode = default(int);
		[ProtoMember(5, IsRequired = false, Name=@"pvp_mode", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int pvp_mode
		{
			get { return _pvp_mode; }
			set { _pvp_mode = value; }
		}
		private int _interval_time = default(int);
		/// <summary>
		/// interval_time is a signed int, unlike the two uint time fields above. A negative value
		/// would take ten bytes on the wire.
		/// </summary>
		[ProtoMember(6, IsRequired = false, Name=@"interval_time", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int interval_time
		{
			get { return _interval_time; }
			set { _interval_time = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
	
	[Serializable, ProtoContract(Name=@"CmdReqGetEventList")]
	public class CmdReqGetEventList : IExtensible
	{
        
		/// <summary>
		/// The only field in this message. With server_id at 0 the request body is empty.
		/// </summary>
		private int _server_id = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"server_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int server_id
		{
			get { return _server_id; }
			set { _server_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
	
	[Serializable, ProtoContract(Name=@"CmdRspGetEventList")]
	public class CmdRspGetEventList : IExtensible
	{
        
		private readonly List<EventBaseInfo> _event_base_info = new List<EventBaseInfo>();
		/// <summary>
		/// Holds one nested EventBaseInfo per element, kept in the order they were added.
		/// </summary>
		[ProtoMember(1, Name=@"event_base_info")]
		public List<EventBaseInfo> event_base_info
		{
			get { return _event_base_info; }
		}
  
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
	
	[Serializable, ProtoContract(Name=@"CmdReqMailSysInsert")]
	public class CmdReqMailSysInsert : IExtensible
	{
        
		/// <summary>
		/// word_id uses the usual zero-omitted varint encoding.
		/// </summary>
		private int _word_id = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"word_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int word_id
		{
			get { return _word_id; }
			set { _word_id = value; }
		}
		private readonly List<string> _param = new List<string>();
		/// <summary>
		/// Each string is written UTF-8 encoded and length-delimited under its own tag. The list
		/// keeps element order, so the position of each param is preserved.
		/// </summary>
		[ProtoMember(2, Name=@"param", DataFormat = DataFormat.Default)]
		public List<string> param
		{
			get { return _param; }
		}
  
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
	
	[Serializable, ProtoContract(Name=@"CmdRspAwardRsp")]
	public class CmdRspAwardRsp : IExtensible
	{
        
		private readonly List<AwardInfo> _award_list = new List<AwardInfo>();
		/// <summary>
		/// The element type is declared elsewhere, and each element is written as a nested
		/// length-delimited message. An empty list writes nothing.
		/// </summary>
		[ProtoMember(1, Name=@"award_list", DataFormat = DataFormat.Default)]
		public List<AwardInfo> award_list
		{
			get { return _award_list; }
		}
  
		private SourceChangeInfo _source_change_info = null;
		/// <summary>
		/// Null is omitted and reads back as null; an empty instance still reads back as an
		/// instance.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"source_change_info", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public SourceChangeInfo source_change_info
		{
			get { return _source_change_info; }
			set { _source_change_info = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
	
	[Serializable, ProtoContract(Name=@"CmdReqHelpArmyChange")]
	public class CmdReqHelpArmyChange : IExtensible
	{
        
		private DBFriendArmyInfo _friend_army_change = null;
		/// <summary>
		/// A nested message that defaults to null. Whether it is present depends only on whether
		/// the sender set it.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"friend_army_change", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public DBFriendArmyInfo friend_army_change
		{
			get { return _friend_army_change; }
			set { _friend_army_change = value; }
		}
		private int _back_flag = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"back_flag", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int back_flag
		{
			get { return _back_flag; }
			set { _back_flag = value; }
		}
		private FightData _fight_data = null;
		/// <summary>
		/// Encoded like friend_army_change: written only when non-null.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"fight_data", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public FightData fight_data
		{
			get { return _fight_data; }
			set { _fight_data = value; }
		}
		private int _report = default(int);
		/// <summary>
		/// back_flag and report are plain ints. Nothing here restricts them to particular values.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"report", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int report
		{
			get { return _report; }
			set { _report = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
	
	[Serializable, ProtoContract(Name=@"CmdReqGetBuyResult")]
	public class CmdReqGetBuyResult : IExtensible
	{
        
		/// <summary>
		/// The field starts as the empty string, and DefaultValue("") tells protobuf-net that an
		/// empty string is the default, so it is not written. The receiver sees "" both when
		/// session was sent empty and when it was never sent.
		/// </summary>
		private string _session = string.Empty;
		[ProtoMember(1, IsRequired = false, Name=@"session", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string session
		{
			get { return _session; }
			set { _session = value; }
		}
		private int _pay_type = default(int);
		/// <summary>
		/// pay_type is an int, and zero is omitted like the other scalars.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"pay_type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int pay_type
		{
			get { return _pay_type; }
			set { _pay_type = value; }
		}
		private string _guid = string.Empty;
		/// <summary>
		/// guid follows the same empty-string default as session, so an empty guid is not sent and
		/// reads back as "".
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"guid", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string guid
		{
			get { return _guid; }
			set { _guid = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
	}
}

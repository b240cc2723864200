/*
 * Declares a tree of protobuf-net messages rooted at ScoutInfo, whose nine optional fields hold
 * nested messages or lists built from the other Scout types here: resource counters, army and
 * reinforcement lists, building types, hero details, function entries and defence totals. Each
 * non-null child is written inside its parent as a length-prefixed sub-message, and zero or empty
 * values are skipped. SourceHelpInfo, GatherInfo, the two NuclearAlunch messages and
 * CmdReqGetCenterData are not referenced by any type in this file. Every class keeps fields with
 * undeclared tags in an extension object, so they survive a read and rewrite.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace data
{
	/// <summary>
	/// Five unsigned 64-bit counters at tags 1 to 5. TwosComplement on a ulong is a plain varint: a
	/// value below 128 takes one byte, the largest value takes ten, and zero is not written at all.
	/// </summary>
	[ProtoBuf.ProtoContract(Name="ScoutSourceInfo")]
	[Serializable]
	public class ScoutSourceInfo : IExtensible
	{
		private ulong _source1;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name="source1", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(ulong))]
		public ulong source1
		{
			get { return this._source1;}
			set { this._source1 = value;}
		}

		/// <summary>
		/// Each counter is independent; nothing here relates source2 to source1 or checks their
		/// ranges.
		/// </summary>
		private ulong _source2;
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name="source2", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(ulong))]
		public ulong source2
		{
			get { return this._source2;}
			set { this._source2 = value;}
		}

		private ulong _source3;
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name="source3", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(ulong))]
		public ulong source3
		{
			get { return this._source3;}
			set { this._source3 = value;}
		}

		private ulong _source4;
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name="source4", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(ulong))]
		public ulong source4
		{
			get { return this._source4;}
			set { this._source4 = value;}
		}

		private ulong _source5;
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name="source5", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(ulong))]
		public ulong source5
		{
			get { return this._source5;}
			set { this._source5 = value;}
		}

		/// <summary>
		/// Starts null. Extensible.GetExtensionObject creates it only when called with
		/// createIfMissing true, so a message with no unknown fields carries no extension storage.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Passing the field by ref lets the helper store a newly created extension object back
		/// into this instance.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Pairs a uint total with a DefenceInfo list and an int dis_type. Total is a separate field,
	/// and no code here keeps it equal to defence_info.Count.
	/// </summary>
	[ProtoBuf.ProtoContract(Name="ScoutDefenceInfo")]
	[Serializable]
	public class ScoutDefenceInfo : IExtensible
	{
		/// <summary>
		/// For a uint, TwosComplement means a plain varint, so 200 is written as 0xC8 0x01 after
		/// key byte 0x08.
		/// </summary>
		private uint _total;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name="total", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint total
		{
			get { return this._total;}
			set { this._total = value;}
		}

		/// <summary>
		/// Readonly and get-only, so protobuf-net fills it by adding to the existing instance.
		/// Merging into an object that already holds items keeps the old items ahead of the new
		/// ones.
		/// </summary>
		private readonly List<data.DefenceInfo> _defence_info = new List<data.DefenceInfo>();
		[ProtoBuf.ProtoMember(2, Name="defence_info", DataFormat = DataFormat.Default)]
		public List<data.DefenceInfo> defence_info
		{
			get { return this._defence_info;}
		}

		/// <summary>
		/// A signed int sent as a plain varint: -1 takes ten bytes on the wire, and 0 takes none
		/// because the default is skipped.
		/// </summary>
		private int _dis_type;
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name="dis_type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int dis_type
		{
			get { return this._dis_type;}
			set { this._dis_type = value;}
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// One army entry: a nested ArmyDesc at tag 1, omitted when null, and an int army_type at tag
	/// 2. It is the element type of both ScoutArmyInfo.army_info and
	/// ScoutReinforceArmyInfo.army_info.
	/// </summary>
	[ProtoBuf.ProtoContract(Name="ScoutArmy")]
	[Serializable]
	public class ScoutArmy : IExtensible
	{
		private data.ArmyDesc _army_desc;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name="army_desc", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public data.ArmyDesc army_desc
		{
			get { return this._army_desc;}
			set { this._army_desc = value;}
		}

		private int _army_type;
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name="army_type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int army_type
		{
			get { return this._army_type;}
			set { this._army_type = value;}
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Same three-field shape as ScoutDefenceInfo, with ScoutArmy entries in place of DefenceInfo:
	/// uint total at tag 1, list at tag 2, dis_type at tag 3.
	/// </summary>
	[ProtoBuf.ProtoContract(Name="ScoutArmyInfo")]
	[Serializable]
	public class ScoutArmyInfo : IExtensible
	{
		private uint _total;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name="total", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint total
		{
			get { return this._total;}
			set { this._total = value;}
		}

		/// <summary>
		/// A list of three ScoutArmy entries is written as three separate tag-2 records, each
		/// starting with key byte 0x12, then that entry's length, then its bytes.
		/// </summary>
		private readonly List<data.ScoutArmy> _army_info = new List<data.ScoutArmy>();
		[ProtoBuf.ProtoMember(2, Name="army_info", DataFormat = DataFormat.Default)]
		public List<data.ScoutArmy> army_info
		{
			get { return this._army_info;}
		}

		private int _dis_type;
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name="dis_type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int dis_type
		{
			get { return this._dis_type;}
			set { this._dis_type = value;}
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Groups the armies belonging to one user_id. Here army_total is a signed int, unlike the uint
	/// total fields of the sibling classes, and like them it is stored independently of the list.
	/// </summary>
	[ProtoBuf.ProtoContract(Name="ScoutReinforceArmyInfo")]
	[Serializable]
	public class ScoutReinforceArmyInfo : IExtensible
	{
		/// <summary>
		/// A zero user_id is skipped on write and reads back as 0, the same as an absent one.
		/// </summary>
		private int _user_id;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name="user_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int user_id
		{
			get { return this._user_id;}
			set { this._user_id = value;}
		}

		private int _army_total;
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name="army_total", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int army_total
		{
			get { return this._army_total;}
			set { this._army_total = value;}
		}

		private readonly List<data.ScoutArmy> _army_info = new List<data.ScoutArmy>();
		[ProtoBuf.ProtoMember(3, Name="army_info", DataFormat = DataFormat.Default)]
		public List<data.ScoutArmy> army_info
		{
			get { return this._army_info;}
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Outer level of the reinforcement tree. A reader walks from this class through each
	/// ScoutReinforceArmyInfo in rein_army_info down to its ScoutArmy entries. ScoutInfo uses this
	/// type for two of its fields.
	/// </summary>
	[ProtoBuf.ProtoContract(Name="ScoutReinforceUserInfo")]
	[Serializable]
	public class ScoutReinforceUserInfo : IExtensible
	{
		private uint _total;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name="total", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint total
		{
			get { return this._total;}
			set { this._total = value;}
		}

		/// <summary>
		/// Element order is kept on the wire, so entries read back in the order they were added.
		/// </summary>
		private readonly List<data.ScoutReinforceArmyInfo> _rein_army_info = new List<data.ScoutReinforceArmyInfo>();
		[ProtoBuf.ProtoMember(2, Name="rein_army_info", DataFormat = DataFormat.Default)]
		public List<data.ScoutReinforceArmyInfo> rein_army_info
		{
			get { return this._rein_army_info;}
		}

		private int _dis_type;
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name="dis_type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int dis_type
		{
			get { return this._dis_type;}
			set { this._dis_type = value;}
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Holds only a repeated int field. No IsPacked flag is set, so each value gets its own key:
	/// the list [3, 5] is written as 08 03 08 05, four bytes, and an empty list writes nothing.
	/// </summary>
	[ProtoBuf.ProtoContract(Name="ScoutBuildingInfo")]
	[Serializable]
	public class ScoutBuildingInfo : IExtensible
	{
		private readonly List<int> _build_type = new List<int>();
		[ProtoBuf.ProtoMember(1, Name="build_type", DataFormat = DataFormat.TwosComplement)]
		public List<int> build_type
		{
			get { return this._build_type;}
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Four optional hero fields. has_hero is an int rather than a bool, so the wire carries
	/// whatever number was set.
	/// </summary>
	[ProtoBuf.ProtoContract(Name="ScoutHeroInfo")]
	[Serializable]
	public class ScoutHeroInfo : IExtensible
	{
		private int _has_hero;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name="has_hero", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int has_hero
		{
			get { return this._has_hero;}
			set { this._has_hero = value;}
		}

		private int _hero_level;
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name="hero_level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int hero_level
		{
			get { return this._hero_level;}
			set { this._hero_level = value;}
		}

		private int _army_type;
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name="army_type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int army_type
		{
			get { return this._army_type;}
			set { this._army_type = value;}
		}

		/// <summary>
		/// Initialised to the empty string, matching its DefaultValue, so an empty name is skipped
		/// on write and a missing one reads back as empty rather than null.
		/// </summary>
		private string _hero_name = "";
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name="hero_name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string hero_name
		{
			get { return this._hero_name;}
			set { this._hero_name = value;}
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// A func_id and param pair of ints at tags 1 and 2. ScoutInfo carries a list of these at tag
	/// 7.
	/// </summary>
	[ProtoBuf.ProtoContract(Name="ScoutArmyFuncInfo")]
	[Serializable]
	public class ScoutArmyFuncInfo : IExtensible
	{
		private int _func_id;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name="func_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int func_id
		{
			get { return this._func_id;}
			set { this._func_id = value;}
		}

		private int _param;
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name="param", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int param
		{
			get { return this._param;}
			set { this._param = value;}
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Root scout message. Tags 1 to 6 and 8 hold nested messages that stay null unless they are
	/// set or present in the input. Tag 7 is a list that is never null, and tag 9 is an int type.
	/// </summary>
	[ProtoBuf.ProtoContract(Name="ScoutInfo")]
	[Serializable]
	public class ScoutInfo : IExtensible
	{
		/// <summary>
		/// Deserialization creates this child only when tag 1 appears in the input, so a reader
		/// must null-check it.
		/// </summary>
		private data.ScoutSourceInfo _sourceinfo;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name="sourceinfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public data.ScoutSourceInfo sourceinfo
		{
			get { return this._sourceinfo;}
			set { this._sourceinfo = value;}
		}

		private data.ScoutArmyInfo _army_info;
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name="army_info", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public data.ScoutArmyInfo army_info
		{
			get { return this._army_info;}
			set { this._army_info = value;}
		}

		/// <summary>
		/// coll_army_info and user_info share the ScoutReinforceUserInfo type but are separate
		/// fields at tags 3 and 4, each read and written on its own.
		/// </summary>
		private data.ScoutReinforceUserInfo _coll_army_info;
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name="coll_army_info", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public data.ScoutReinforceUserInfo coll_army_info
		{
			get { return this._coll_army_info;}
			set { this._coll_army_info = value;}
		}

		private data.ScoutReinforceUserInfo _user_info;
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name="user_info", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public data.ScoutReinforceUserInfo user_info
		{
			get { return this._user_info;}
			set { this._user_info = value;}
		}

		private data.ScoutBuildingInfo _building_info;
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name="building_info", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public data.ScoutBuildingInfo building_info
		{
			get { return this._building_info;}
			set { this._building_info = value;}
		}

		/// <summary>
		/// Null here means the input carried no tag 6; a present but empty ScoutHeroInfo is still
		/// written as a zero-length sub-message.
		/// </summary>
		private data.ScoutHeroInfo _hero_info;
		[ProtoBuf.ProtoMember(6, IsRequired = false, Name="hero_info", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public data.ScoutHeroInfo hero_info
		{
			get { return this._hero_info;}
			set { this._hero_info = value;}
		}

		/// <summary>
		/// Repeated field at tag 7; each ScoutArmyFuncInfo becomes its own length-prefixed record,
		/// and reading appends to this list.
		/// </summary>
		private readonly List<data.ScoutArmyFuncInfo> _func_info = new List<data.ScoutArmyFuncInfo>();
		[ProtoBuf.ProtoMember(7, Name="func_info", DataFormat = DataFormat.Default)]
		public List<data.ScoutArmyFuncInfo> func_info
		{
			get { return this._func_info;}
		}

		/// <summary>
		/// Declared after the list, at tag 8, so a reader that stops early may have func_info
		/// filled while this is still null.
		/// </summary>
		private data.ScoutDefenceInfo _defence_info;
		[ProtoBuf.ProtoMember(8, IsRequired = false, Name="defence_info", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public data.ScoutDefenceInfo defence_info
		{
			get { return this._defence_info;}
			set { this._defence_info = value;}
		}

		/// <summary>
		/// A plain varint at tag 9; when it is 0 it is omitted, like every other scalar here.
		/// </summary>
		private int _type;
		[ProtoBuf.ProtoMember(9, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int type
		{
			get { return this._type;}
			set { this._type = value;}
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Uses the same five source tags as ScoutSourceInfo but typed int instead of ulong. Both
	/// encode as plain varints, so any value from 0 to 2147483647 produces identical bytes in
	/// either class.
	/// </summary>
	[ProtoBuf.ProtoContract(Name="SourceHelpInfo")]
	[Serializable]
	public class SourceHelpInfo : IExtensible
	{
		private int _source1;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name="source1", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int source1
		{
			get { return this._source1;}
			set { this._source1 = value;}
		}

		private int _source2;
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name="source2", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int source2
		{
			get { return this._source2;}
			set { this._source2 = value;}
		}

		private int _source3;
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name="source3", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int source3
		{
			get { return this._source3;}
			set { this._source3 = value;}
		}

		private int _source4;
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name="source4", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int source4
		{
			get { return this._source4;}
			set { this._source4 = value;}
		}

		private int _source5;
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name="source5", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int source5
		{
			get { return this._source5;}
			set { this._source5 = value;}
		}

		/// <summary>
		/// Lazily created store for fields with undeclared tags, as in the other classes.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// An AwardInfo list at tag 1, followed by int source at tag 2 and int param at tag 3.
	/// </summary>
	[ProtoBuf.ProtoContract(Name="GatherInfo")]
	[Serializable]
	public class GatherInfo : IExtensible
	{
		/// <summary>
		/// Readonly and get-only: deserialization appends each decoded AwardInfo, and an empty list
		/// writes nothing.
		/// </summary>
		private readonly List<data.AwardInfo> _award_info = new List<data.AwardInfo>();
		[ProtoBuf.ProtoMember(1, Name="award_info", DataFormat = DataFormat.Default)]
		public List<data.AwardInfo> award_info
		{
			get { return this._award_info;}
		}

		private int _source;
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name="source", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int source
		{
			get { return this._source;}
			set { this._source = value;}
		}

		private int _param;
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name="param", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int param
		{
			get { return this._param;}
			set { this._param = value;}
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// A target Position at tag 1, omitted when null, and an int targe_user at tag 2.
	/// </summary>
	[ProtoBuf.ProtoContract(Name="CmdReqNuclearAlunch")]
	[Serializable]
	public class CmdReqNuclearAlunch : IExtensible
	{
		private data.Position _target;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name="target", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public data.Position target
		{
			get { return this._target;}
			set { this._target = value;}
		}

		private int _targe_user;
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name="targe_user", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int targe_user
		{
			get { return this._targe_user;}
			set { this._targe_user = value;}
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Has the same tags, types and formats as CmdReqNuclearAlunch, so bytes written from one parse
	/// as the other. Only the contract name differs, and names are not sent on the wire.
	/// </summary>
	[ProtoBuf.ProtoContract(Name="CmdRspNuclearAlunch")]
	[Serializable]
	public class CmdRspNuclearAlunch : IExtensible
	{
		private data.Position _target;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name="target", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public data.Position target
		{
			get { return this._target;}
			set { this._target = value;}
		}

		private int _targe_user;
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name="targe_user", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int targe_user
		{
			get { return this._targe_user;}
			set { this._targe_user = value;}
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// A single int k at tag 1. When k is 0 and there are no extension fields, the serialized
	/// message is zero bytes long.
	/// </summary>
	[ProtoBuf.ProtoContract(Name="CmdReqGetCenterData")]
	[Serializable]
	public class CmdReqGetCenterData : IExtensible
	{
		private int _k;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name="k", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int k
		{
			get { return this._k;}
			set { this._k = value;}
		}

		/// <summary>
		/// A message received with extra tags keeps them here and writes them back when
		/// reserialized.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

}

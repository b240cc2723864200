/*
 * Declares protobuf-net message classes for three kinds of map node. Each holds only tagged fields
 * and has no logic. All three begin with a nested Position at tag 1, then ids and counters encoded
 * as varints. MapSouceNode and MapCampNode also carry an unpacked repeated int list of
 * prison_hero. Scalars equal to their DefaultValue and null nested messages are left off the wire.
 * Unknown tags are kept in each class's extension object, so they are written back out on
 * re-serialization.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace data
{

    /// <summary>
    /// The largest node, with fourteen tags. Tags 1–14 all fit in a one-byte field key, because tag
    /// &lt;&lt; 3 stays below 128.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"MapSouceNode")]
    public class MapSouceNode : IExtensible
    {

        private Position _position;

        /// <summary>
        /// Null until tag 1 is read. A node sent without a position deserializes with position
        /// null, not at an origin.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Position position
        {
            get { return _position; }
            set { _position = value; }
        }

        private int _type;

        /// <summary>
        /// type at tag 2 is an unconstrained int. No value set is enforced here, so out-of-range
        /// numbers pass through.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        private int _level;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        private int _status;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        private int _id;

        /// <summary>
        /// id sits at tag 5 here but at tag 2 in MapCampNode. The node classes cannot parse each
        /// other's payloads.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _armyinst;

        /// <summary>
        /// armyinst is an int at tag 6 here and at tag 5 in MapCampNode.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"armyinst", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int armyinst
        {
            get { return _armyinst; }
            set { _armyinst = value; }
        }

        private int _leftnum;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"leftnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int leftnum
        {
            get { return _leftnum; }
            set { _leftnum = value; }
        }

        private int _begintime;

        /// <summary>
        /// begintime is a signed 32-bit int. A negative value would encode as a ten-byte varint,
        /// while small positive values take one to five bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"begintime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int begintime
        {
            get { return _begintime; }
            set { _begintime = value; }
        }

        private int _getnum;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"getnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int getnum
        {
            get { return _getnum; }
            set { _getnum = value; }
        }

        private int _getspeed;

        /// <summary>
        /// getspeed at tag 10 has the key byte 0x50 (10 &lt;&lt; 3). A value of 300 is written as
        /// 0x50 0xAC 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"getspeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int getspeed
        {
            get { return _getspeed; }
            set { _getspeed = value; }
        }

        private int _got;

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"got", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int got
        {
            get { return _got; }
            set { _got = value; }
        }

        /// <summary>
        /// Readonly and getter-only, so deserialization appends ints into this instance and never
        /// swaps the list.
        /// </summary>
        private readonly List<int> _prison_hero = new List<int>();

        /// <summary>
        /// Not packed, so each element carries its own key. prison_hero = [3, 7] writes 0x60 0x03
        /// 0x60 0x07, with 0x60 = 12 &lt;&lt; 3. An empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, Name = @"prison_hero", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> prison_hero
        {
            get { return _prison_hero; }
        }

        private int _from_monster_id;

        /// <summary>
        /// from_monster_id at tag 13 still takes a one-byte key (0x68). Any new field past tag 15
        /// would need two key bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"from_monster_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int from_monster_id
        {
            get { return _from_monster_id; }
            set { _from_monster_id = value; }
        }

        private int _born_time;

        /// <summary>
        /// born_time at tag 14 is the highest tag used in this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"born_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int born_time
        {
            get { return _born_time; }
            set { _born_time = value; }
        }

        /// <summary>
        /// Stores undeclared tags read from the wire, so they are written back on re-serialization.
        /// The store is created only when protobuf-net requests it.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Six fields. position, id and armyinst are shared with MapSouceNode by name but at different
    /// tags.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"MapCampNode")]
    public class MapCampNode : IExtensible
    {

        private Position _position;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Position position
        {
            get { return _position; }
            set { _position = value; }
        }

        private int _id;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The initializer matches the DefaultValue below. A new instance and one read from a
        /// payload without tag 3 therefore both hold the same value instead of null.
        /// </summary>
        private string _name = "";

        /// <summary>
        /// A string equal to the DefaultValue is not written. Setting name to null also omits it,
        /// and the next read restores the initializer's value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _unionname = "";

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"unionname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string unionname
        {
            get { return _unionname; }
            set { _unionname = value; }
        }

        private int _armyinst;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"armyinst", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int armyinst
        {
            get { return _armyinst; }
            set { _armyinst = value; }
        }

        private readonly List<int> _prison_hero = new List<int>();

        /// <summary>
        /// Same element encoding as MapSouceNode's prison_hero, but at tag 6, so its key byte is
        /// 0x30.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = @"prison_hero", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> prison_hero
        {
            get { return _prison_hero; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Five fields, and no list. This is the only node class here with a uint field.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"MapMonsterNode")]
    public class MapMonsterNode : IExtensible
    {

        private Position _position;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Position position
        {
            get { return _position; }
            set { _position = value; }
        }

        private int _res_id;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"res_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int res_id
        {
            get { return _res_id; }
            set { _res_id = value; }
        }

        private string _name = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private int _lefthp;

        /// <summary>
        /// lefthp is a signed int, so a negative value is representable and costs ten bytes on the
        /// wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"lefthp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int lefthp
        {
            get { return _lefthp; }
            set { _lefthp = value; }
        }

        private uint _dispear_time;

        /// <summary>
        /// A uint with TwosComplement is written as a plain varint, so 300 becomes 0xAC 0x02.
        /// Values above int.MaxValue fit without turning negative, unlike the int fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"dispear_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dispear_time
        {
            get { return _dispear_time; }
            set { _dispear_time = value; }
        }

        /// <summary>
        /// Same lazily created unknown-field store as the other node classes, reached only through
        /// IExtensible.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

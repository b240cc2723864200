/*
 * Carries the amounts of five numbered resource slots and their charge times, together with most
 * of the same-named values CityCount holds (all but building_speed_percent), as a protobuf-net
 * message with no logic of its own. Each private field backs one property whose tag number fixes
 * its wire position. Zero numbers and null references are left out when writing and come back as
 * their defaults when reading. The same-named values use different tags here than in CityCount, so
 * copying between the two has to go property by property, not by tag or by serialized bytes. Tags
 * this class does not know are kept in a per-instance extension.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace data
{
    /// <summary>
    /// Reading CityCount bytes as this type would misplace values: CityCount's source1_recover (tag
    /// 1) would land in source1 here, and its city_score (tag 6) would land in source1_charge_time.
    /// </summary>
    [Serializable, ProtoContract(Name=@"SourceChangeInfo")]
    public class SourceChangeInfo : IExtensible
    {
        /// <summary>
        /// source1 to source5 are ulong amounts that exist only on this class; like every numeric
        /// member here, each is left out of the output when it is 0.
        /// </summary>
        private ulong _source1;
        private ulong _source2;
        private ulong _source3;
        private ulong _source4;
        private ulong _source5;
        /// <summary>
        /// The charge-time fields are uint varints. The class stores whatever number it is given
        /// and does no time arithmetic, so their unit and starting point come from the calling
        /// code.
        /// </summary>
        private uint _source1_charge_time;
        private uint _source2_charge_time;
        private uint _source3_charge_time;
        private uint _source4_charge_time;
        private uint _source5_charge_time;
        /// <summary>
        /// The recover values are signed int with TwosComplement, so a negative value is written as
        /// a ten-byte varint rather than a short zigzag one.
        /// </summary>
        private int _source1_recover;
        private int _source2_recover;
        private int _source3_recover;
        private int _source4_recover;
        private int _source5_recover;
        private ulong _city_score;
        private ulong _source1_max;
        private ulong _source2_max;
        private ulong _source3_max;
        private ulong _source4_max;
        private ulong _source5_max;
        /// <summary>
        /// city_cap sits among the ulong fields here with tag 22, while CityCount gives it tag 30.
        /// </summary>
        private int _city_cap;
        private ulong _upkeep;
        private int _source1_speed_percent;
        private int _source2_speed_percent;
        private int _source3_speed_percent;
        private int _source4_speed_percent;
        private int _source5_speed_percent;
        private ulong _reseach_score;
        private ulong _army_score;
        private ulong _building_score;
        private ulong _mission_score;
        private ulong _defence_score;
        private ulong _hero_score;
        /// <summary>
        /// References to SourceRecover sub-messages. A null is not written, and a slot stays null
        /// after reading unless its tag was present in the input.
        /// </summary>
        private SourceRecover _source1_recover_from;
        private SourceRecover _source2_recover_from;
        private SourceRecover _source3_recover_from;
        private SourceRecover _source4_recover_from;
        private SourceRecover _source5_recover_from;

        /// <summary>
        /// Unknown-field store for IExtensible; it lets fields this class has no property for
        /// survive a read followed by a write.
        /// </summary>
        IExtension extensionObject;

        /// <summary>
        /// Tags 1 to 5 hold the amounts. IsRequired = false with DefaultValue(0) means a 0 is left
        /// out, and a missing tag reads back as 0 from the field's starting value.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"source1", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong source1
        {
            get { return _source1; }
            set { _source1 = value; }
        }
        [ProtoMember(2, IsRequired = false, Name=@"source2", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong source2
        {
            get { return _source2; }
            set { _source2 = value; }
        }
        [ProtoMember(3, IsRequired = false, Name=@"source3", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong source3
        {
            get { return _source3; }
            set { _source3 = value; }
        }
        [ProtoMember(4, IsRequired = false, Name=@"source4", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong source4
        {
            get { return _source4; }
            set { _source4 = value; }
        }
        [ProtoMember(5, IsRequired = false, Name=@"source5", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong source5
        {
            get { return _source5; }
            set { _source5 = value; }
        }
        /// <summary>
        /// Charge times take tags 6 to 10, directly after the amounts; nothing in the class ties
        /// each one to its amount apart from the digit in the name.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name=@"source1_charge_time", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint source1_charge_time
        {
            get { return _source1_charge_time; }
            set { _source1_charge_time = value; }
        }
        [ProtoMember(7, IsRequired = false, Name=@"source2_charge_time", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint source2_charge_time
        {
            get { return _source2_charge_time; }
            set { _source2_charge_time = value; }
        }
        [ProtoMember(8, IsRequired = false, Name=@"source3_charge_time", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint source3_charge_time
        {
            get { return _source3_charge_time; }
            set { _source3_charge_time = value; }
        }
        [ProtoMember(9, IsRequired = false, Name=@"source4_charge_time", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint source4_charge_time
        {
            get { return _source4_charge_time; }
            set { _source4_charge_time = value; }
        }
        [ProtoMember(10, IsRequired = false, Name=@"source5_charge_time", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint source5_charge_time
        {
            get { return _source5_charge_time; }
            set { _source5_charge_time = value; }
        }
        /// <summary>
        /// The recover group starts at tag 11 here but at tag 1 in CityCount.
        /// </summary>
        [ProtoMember(11, IsRequired = false, Name=@"source1_recover", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int source1_recover
        {
            get { return _source1_recover; }
            set { _source1_recover = value; }
        }
        [ProtoMember(12, IsRequired = false, Name=@"source2_recover", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int source2_recover
        {
            get { return _source2_recover; }
            set { _source2_recover = value; }
        }
        [ProtoMember(13, IsRequired = false, Name=@"source3_recover", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int source3_recover
        {
            get { return _source3_recover; }
            set { _source3_recover = value; }
        }
        [ProtoMember(14, IsRequired = false, Name=@"source4_recover", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int source4_recover
        {
            get { return _source4_recover; }
            set { _source4_recover = value; }
        }
        [ProtoMember(15, IsRequired = false, Name=@"source5_recover", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int source5_recover
        {
            get { return _source5_recover; }
            set { _source5_recover = value; }
        }
        /// <summary>
        /// city_score is a ulong. A result of unsigned subtraction that goes below zero wraps to a
        /// large value in unchecked code, and that value is stored and written as it is.
        /// </summary>
        [ProtoMember(16, IsRequired = false, Name=@"city_score", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong city_score
        {
            get { return _city_score; }
            set { _city_score = value; }
        }
        [ProtoMember(17, IsRequired = false, Name=@"source1_max", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong source1_max
        {
            get { return _source1_max; }
            set { _source1_max = value; }
        }
        [ProtoMember(18, IsRequired = false, Name=@"source2_max", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong source2_max
        {
            get { return _source2_max; }
            set { _source2_max = value; }
        }
        [ProtoMember(19, IsRequired = false, Name=@"source3_max", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong source3_max
        {
            get { return _source3_max; }
            set { _source3_max = value; }
        }
        [ProtoMember(20, IsRequired = false, Name=@"source4_max", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong source4_max
        {
            get { return _source4_max; }
            set { _source4_max = value; }
        }
        [ProtoMember(21, IsRequired = false, Name=@"source5_max", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong source5_max
        {
            get { return _source5_max; }
            set { _source5_max = value; }
        }
        [ProtoMember(22, IsRequired = false, Name=@"city_cap", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int city_cap
        {
            get { return _city_cap; }
            set { _city_cap = value; }
        }
        /// <summary>
        /// upkeep carries tag 23 here and tag 18 in CityCount.
        /// </summary>
        [ProtoMember(23, IsRequired = false, Name=@"upkeep", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong upkeep
        {
            get { return _upkeep; }
            set { _upkeep = value; }
        }
        /// <summary>
        /// The speed-percent group runs from tag 24 to 28. Unlike CityCount, it has no
        /// building_speed_percent entry.
        /// </summary>
        [ProtoMember(24, IsRequired = false, Name=@"source1_speed_percent", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int source1_speed_percent
        {
            get { return _source1_speed_percent; }
            set { _source1_speed_percent = value; }
        }
        [ProtoMember(25, IsRequired = false, Name=@"source2_speed_percent", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int source2_speed_percent
        {
            get { return _source2_speed_percent; }
            set { _source2_speed_percent = value; }
        }
        [ProtoMember(26, IsRequired = false, Name=@"source3_speed_percent", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int source3_speed_percent
        {
            get { return _source3_speed_percent; }
            set { _source3_speed_percent = value; }
        }
        [ProtoMember(27, IsRequired = false, Name=@"source4_speed_percent", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int source4_speed_percent
        {
            get { return _source4_speed_percent; }
            set { _source4_speed_percent = value; }
        }
        [ProtoMember(28, IsRequired = false, Name=@"source5_speed_percent", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int source5_speed_percent
        {
            get { return _source5_speed_percent; }
            set { _source5_speed_percent = value; }
        }
        /// <summary>
        /// Scores take tags 29 to 34; nothing in this class derives city_score from them.
        /// </summary>
        [ProtoMember(29, IsRequired = false, Name=@"reseach_score", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong reseach_score
        {
            get { return _reseach_score; }
            set { _reseach_score = value; }
        }
        [ProtoMember(30, IsRequired = false, Name=@"army_score", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong army_score
        {
            get { return _army_score; }
            set { _army_score = value; }
        }
        [ProtoMember(31, IsRequired = false, Name=@"building_score", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong building_score
        {
            get { return _building_score; }
            set { _building_score = value; }
        }
        [ProtoMember(32, IsRequired = false, Name=@"mission_score", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong mission_score
        {
            get { return _mission_score; }
            set { _mission_score = value; }
        }
        [ProtoMember(33, IsRequired = false, Name=@"defence_score", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong defence_score
        {
            get { return _defence_score; }
            set { _defence_score = value; }
        }
        [ProtoMember(34, IsRequired = false, Name=@"hero_score", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong hero_score
        {
            get { return _hero_score; }
            set { _hero_score = value; }
        }
        /// <summary>
        /// DataFormat.Default writes each SourceRecover as a length-prefixed nested message under
        /// tags 35 to 39. The setter stores the given reference without copying, so one
        /// SourceRecover assigned to two messages is the same object in both.
        /// </summary>
        [ProtoMember(35, IsRequired = false, Name=@"source1_recover_from", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public SourceRecover source1_recover_from
        {
            get { return _source1_recover_from; }
            set { _source1_recover_from = value; }
        }
        [ProtoMember(36, IsRequired = false, Name=@"source2_recover_from", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public SourceRecover source2_recover_from
        {
            get { return _source2_recover_from; }
            set { _source2_recover_from = value; }
        }
        [ProtoMember(37, IsRequired = false, Name=@"source3_recover_from", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public SourceRecover source3_recover_from
        {
            get { return _source3_recover_from; }
            set { _source3_recover_from = value; }
        }
        [ProtoMember(38, IsRequired = false, Name=@"source4_recover_from", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public SourceRecover source4_recover_from
        {
            get { return _source4_recover_from; }
            set { _source4_recover_from = value; }
        }
        [ProtoMember(39, IsRequired = false, Name=@"source5_recover_from", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public SourceRecover source5_recover_from
        {
            get { return _source5_recover_from; }
            set { _source5_recover_from = value; }
        }
        #region IExtensible
        /// <summary>
        /// Reached only through an IExtensible reference. Returns the stored extension, and creates
        /// one in extensionObject only when it is missing and createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
}

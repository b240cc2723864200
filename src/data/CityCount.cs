/*
 * Holds one city's values as a protobuf-net message: five numbered resource slots, each with
 * recover, max, speed-percent and recover-source members, plus several scores, a cap and an upkeep
 * figure. It has no logic beyond storing what callers set. Each private field backs one public
 * property, and that property's ProtoMember tag fixes its place on the wire; protobuf-net reads
 * and writes the object through those properties. A number equal to 0 or a null reference is left
 * out when writing and comes back as that default when reading, so zero or null cannot be told
 * apart from absent. Tags this class does not know are kept in a per-instance extension, so
 * reading and then writing keeps them.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace data
{
    /// <summary>
    /// The Name strings here and on each member do not appear in the encoded bytes; the tag numbers
    /// do, so a tag must not be renumbered or reused once data has been written with it.
    /// </summary>
    [Serializable, ProtoContract(Name=@"CityCount")]
    public class CityCount : IExtensible
    {
        /// <summary>
        /// The digits 1 to 5 repeat across four groups of fields. The class keeps no array or link
        /// between them, so code that works per slot has to name each property itself.
        /// </summary>
        private int _source1_recover;
        private int _source2_recover;
        private int _source3_recover;
        private int _source4_recover;
        private int _source5_recover;
        /// <summary>
        /// Score and max fields are ulong and are written as unsigned varints, so they cannot hold
        /// a negative value; subtracting past zero in unchecked calling code wraps to a very large
        /// number, and that number is what gets stored and written.
        /// </summary>
        private ulong _city_score;
        private ulong _source1_max;
        private ulong _source2_max;
        private ulong _source3_max;
        private ulong _source4_max;
        private ulong _source5_max;
        /// <summary>
        /// The percent fields are int with TwosComplement, which is a plain varint rather than
        /// zigzag. A value of 0 is omitted and 50 takes one byte, but any negative value takes ten
        /// bytes on the wire.
        /// </summary>
        private int _building_speed_percent;
        private int _source1_speed_percent;
        private int _source2_speed_percent;
        private int _source3_speed_percent;
        private int _source4_speed_percent;
        private int _source5_speed_percent;
        /// <summary>
        /// upkeep carries tag 18 here and tag 23 in SourceChangeInfo, so the two types can only be
        /// matched by property name.
        /// </summary>
        private ulong _upkeep;
        /// <summary>
        /// These hold references to SourceRecover sub-messages. A null is not written, and after a
        /// read a slot stays null unless its tag was present in the input.
        /// </summary>
        private SourceRecover _source1_recover_from;
        private SourceRecover _source2_recover_from;
        private SourceRecover _source3_recover_from;
        private SourceRecover _source4_recover_from;
        private SourceRecover _source5_recover_from;
        private ulong _reseach_score;
        private ulong _army_score;
        private ulong _building_score;
        private ulong _mission_score;
        private ulong _defence_score;
        private ulong _hero_score;
        /// <summary>
        /// city_cap is the only int after the score group and has tag 30, the highest in this
        /// class; SourceChangeInfo gives the same name tag 22.
        /// </summary>
        private int _city_cap;

        /// <summary>
        /// Unknown-field storage for IExtensible. It stays null until protobuf-net or a caller asks
        /// for it with createIfMissing set.
        /// </summary>
        IExtension extensionObject;


        /// <summary>
        /// IsRequired = false together with DefaultValue(0) means a zero is left out when writing,
        /// and a message without tag 1 reads back as 0 because that is the field's starting value.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"source1_recover", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int source1_recover
        {
            get { return _source1_recover; }
            set { _source1_recover = value; }
        }
        [ProtoMember(2, IsRequired = false, Name=@"source2_recover", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int source2_recover
        {
            get { return _source2_recover; }
            set { _source2_recover = value; }
        }
        [ProtoMember(3, IsRequired = false, Name=@"source3_recover", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int source3_recover
        {
            get { return _source3_recover; }
            set { _source3_recover = value; }
        }
        [ProtoMember(4, IsRequired = false, Name=@"source4_recover", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int source4_recover
        {
            get { return _source4_recover; }
            set { _source4_recover = value; }
        }
        [ProtoMember(5, IsRequired = false, Name=@"source5_recover", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int source5_recover
        {
            get { return _source5_recover; }
            set { _source5_recover = value; }
        }
        /// <summary>
        /// city_score takes tag 6, between the recover group (1 to 5) and the max group (7 to 11).
        /// Tags do not follow property types or grouping, so look up a member's number rather than
        /// counting properties.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name=@"city_score", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong city_score
        {
            get { return _city_score; }
            set { _city_score = value; }
        }
        [ProtoMember(7, IsRequired = false, Name=@"source1_max", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong source1_max
        {
            get { return _source1_max; }
            set { _source1_max = value; }
        }
        [ProtoMember(8, IsRequired = false, Name=@"source2_max", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong source2_max
        {
            get { return _source2_max; }
            set { _source2_max = value; }
        }
        [ProtoMember(9, IsRequired = false, Name=@"source3_max", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong source3_max
        {
            get { return _source3_max; }
            set { _source3_max = value; }
        }
        [ProtoMember(10, IsRequired = false, Name=@"source4_max", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong source4_max
        {
            get { return _source4_max; }
            set { _source4_max = value; }
        }
        [ProtoMember(11, IsRequired = false, Name=@"source5_max", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong source5_max
        {
            get { return _source5_max; }
            set { _source5_max = value; }
        }
        /// <summary>
        /// building_speed_percent exists only on this class and opens the speed group at tag 12;
        /// slots 1 to 5 follow at tags 13 to 17.
        /// </summary>
        [ProtoMember(12, IsRequired = false, Name=@"building_speed_percent", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int building_speed_percent
        {
            get { return _building_speed_percent; }
            set { _building_speed_percent = value; }
        }
        [ProtoMember(13, IsRequired = false, Name=@"source1_speed_percent", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int source1_speed_percent
        {
            get { return _source1_speed_percent; }
            set { _source1_speed_percent = value; }
        }
        [ProtoMember(14, IsRequired = false, Name=@"source2_speed_percent", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int source2_speed_percent
        {
            get { return _source2_speed_percent; }
            set { _source2_speed_percent = value; }
        }
        [ProtoMember(15, IsRequired = false, Name=@"source3_speed_percent", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int source3_speed_percent
        {
            get { return _source3_speed_percent; }
            set { _source3_speed_percent = value; }
        }
        [ProtoMember(16, IsRequired = false, Name=@"source4_speed_percent", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int source4_speed_percent
        {
            get { return _source4_speed_percent; }
            set { _source4_speed_percent = value; }
        }
        [ProtoMember(17, IsRequired = false, Name=@"source5_speed_percent", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int source5_speed_percent
        {
            get { return _source5_speed_percent; }
            set { _source5_speed_percent = value; }
        }
        [ProtoMember(18, IsRequired = false, Name=@"upkeep", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong upkeep
        {
            get { return _upkeep; }
            set { _upkeep = value; }
        }
        /// <summary>
        /// Sub-message members use DataFormat.Default, which writes each SourceRecover
        /// length-prefixed under its tag. The setter keeps the reference it is handed without
        /// copying, so later changes to that object show up through this property.
        /// </summary>
        [ProtoMember(19, IsRequired = false, Name=@"source1_recover_from", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public SourceRecover source1_recover_from
        {
            get { return _source1_recover_from; }
            set { _source1_recover_from = value; }
        }
        [ProtoMember(20, IsRequired = false, Name=@"source2_recover_from", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public SourceRecover source2_recover_from
        {
            get { return _source2_recover_from; }
            set { _source2_recover_from = value; }
        }
        [ProtoMember(21, IsRequired = false, Name=@"source3_recover_from", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public SourceRecover source3_recover_from
        {
            get { return _source3_recover_from; }
            set { _source3_recover_from = value; }
        }
        [ProtoMember(22, IsRequired = false, Name=@"source4_recover_from", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public SourceRecover source4_recover_from
        {
            get { return _source4_recover_from; }
            set { _source4_recover_from = value; }
        }
        [ProtoMember(23, IsRequired = false, Name=@"source5_recover_from", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public SourceRecover source5_recover_from
        {
            get { return _source5_recover_from; }
            set { _source5_recover_from = value; }
        }
        /// <summary>
        /// The six score fields at tags 24 to 29 come after the recover-source group. Nothing in
        /// this class adds them into city_score, which is set on its own.
        /// </summary>
        [ProtoMember(24, IsRequired = false, Name=@"reseach_score", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong reseach_score
        {
            get { return _reseach_score; }
            set { _reseach_score = value; }
        }
        [ProtoMember(25, IsRequired = false, Name=@"army_score", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong army_score
        {
            get { return _army_score; }
            set { _army_score = value; }
        }
        [ProtoMember(26, IsRequired = false, Name=@"building_score", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong building_score
        {
            get { return _building_score; }
            set { _building_score = value; }
        }
        [ProtoMember(27, IsRequired = false, Name=@"mission_score", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong mission_score
        {
            get { return _mission_score; }
            set { _mission_score = value; }
        }
        [ProtoMember(28, IsRequired = false, Name=@"defence_score", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong defence_score
        {
            get { return _defence_score; }
            set { _defence_score = value; }
        }
        [ProtoMember(29, IsRequired = false, Name=@"hero_score", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong hero_score
        {
            get { return _hero_score; }
            set { _hero_score = value; }
        }
        [ProtoMember(30, IsRequired = false, Name=@"city_cap", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int city_cap
        {
            get { return _city_cap; }
            set { _city_cap = value; }
        }
        #region IExtensible
        /// <summary>
        /// Explicit interface implementation, reached only through an IExtensible reference.
        /// Extensible.GetExtensionObject returns the stored extension, creates and stores one in
        /// extensionObject when it is missing and createIfMissing is true, and otherwise may return
        /// null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
}

/*
 * Defines two protobuf-net messages. ProgressInfo is one progress record with a type, timing
 * numbers, a string parameter and a flag; DBProgress pairs a base id with a repeated list of those
 * records. DBProgress owns its list and exposes it without a setter, so callers add to or clear it
 * in place, and protobuf-net fills it the same way when reading.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace data
{
    [Serializable, ProtoContract(Name=@"ProgressInfo")]
    public class ProgressInfo : IExtensible
    { 
            private int _progress_inst;
            private uint _begin;
            private uint _totaltime;
            /// <summary>
            /// This initializer must match the DefaultValue attribute on type. A value equal to
            /// DayMissionProgress is not written, and a message lacking tag 4 reads back as that
            /// value only because the field already starts there.
            /// </summary>
            private ProgressType _type = ProgressType.DayMissionProgress;
            private int _speedtime;
            /// <summary>
            /// Starts as string.Empty to agree with DefaultValue(""): an empty param is not written
            /// and reads back empty. A null set here is also not written, so it comes back as the
            /// empty string.
            /// </summary>
            private string _param = string.Empty;
            private int _helpflag;

        #region 属性
        [ProtoMember(1, IsRequired = false, Name=@"progress_inst", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int progress_inst
        {
            get { return _progress_inst; }
            set { _progress_inst = value; }
        }
        [ProtoMember(2, IsRequired = false, Name=@"begin", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint begin
        {
            get { return _begin; }
            set { _begin = value; }
        }
        [ProtoMember(3, IsRequired = false, Name=@"totaltime", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint totaltime
        {
            get { return _totaltime; }
            set { _totaltime = value; }
        }
        [ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(ProgressType.DayMissionProgress)]
        public ProgressType type
        {
            get { return _type; }
            set { _type = value; }
        }
        [ProtoMember(5, IsRequired = false, Name=@"speedtime", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int speedtime
        {
            get { return _speedtime; }
            set { _speedtime = value; }
        }
        [ProtoMember(6, IsRequired = false, Name=@"param", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string param
        {
            get { return _param; }
            set { _param = value; }
        }
        [ProtoMember(7, IsRequired = false, Name=@"helpflag", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int helpflag
        {
            get { return _helpflag; }
            set { _helpflag = value; }
        }
        #endregion
        #region IExtensible

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }

    [Serializable, ProtoContract(Name=@"DBProgress")]
    public class DBProgress : IExtensible
    {
        private int _base_inst;
        [ProtoMember(1, IsRequired = false, Name=@"base_inst", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int base_inst
        {
            get { return _base_inst; }
            set { _base_inst = value; }
        }

        /// <summary>
        /// The list is readonly and its property has only a getter, so the list object is created
        /// once per DBProgress and never replaced. Deserializing into an existing instance appends
        /// items after those already in it, and an empty list writes nothing under tag 2.
        /// </summary>
        private readonly List<ProgressInfo> _progress_info = new List<ProgressInfo>();
        [ProtoMember(2, Name = @"progress_info", DataFormat = DataFormat.Default)]
        public List<ProgressInfo> progress_info
        {
            get { return _progress_info; }
        }

        #region IExtensible
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
}

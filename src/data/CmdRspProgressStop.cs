/*
 * Protobuf response with an optional ProgressInfo del_progress (field 1) and an optional
 * SourceChangeInfo (field 2). Each nested message is written only when non-null and stays null on
 * read when absent, so both need null checks.
 */
using ProtoBuf;
using System;

namespace data{
    [Serializable, ProtoContract(Name="CmdRspProgressStop")]
    public class CmdRspProgressStop : IExtensible
    {
        private ProgressInfo _del_progress;
        private SourceChangeInfo _source_change_info;
        
        private IExtension extensionObject;
        
        public CmdRspProgressStop()
        {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Field 1 here, while CmdRspBuildingStop carries its ProgressInfo del_progress as field 2,
        /// so the two messages lay this value out differently on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name="del_progress", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProgressInfo del_progress
        {
            get { return _del_progress; }
            set { _del_progress = value; }
        }
        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name="source_change_info", DataFormat = DataFormat.Default)]
        public SourceChangeInfo source_change_info
        {
            get { return _source_change_info; }
            set { _source_change_info = value; }
        }
    }
}

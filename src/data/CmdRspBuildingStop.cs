/*
 * Protobuf response carrying a BuildingBaseInfo (field 1), a ProgressInfo named del_progress
 * (field 2) and a SourceChangeInfo (field 3). All three are reference members defaulting to null.
 * protobuf-net writes only the ones that are set, each as a length-delimited nested message, and
 * leaves unsent ones null on read.
 */
using ProtoBuf;
using System;

namespace data{
    [Serializable, ProtoContract(Name="CmdRspBuildingStop")]
    public class CmdRspBuildingStop : IExtensible
    {
        private BuildingBaseInfo _building;
        private ProgressInfo _del_progress;
        private SourceChangeInfo _source_change_info;
        
        private IExtension extensionObject;
        
        public CmdRspBuildingStop()
        {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(1, IsRequired = false, Name="building", DataFormat = DataFormat.Default)]
        public BuildingBaseInfo building
        {
            get { return _building; }
            set { _building = value; }
        }
        /// <summary>
        /// CmdRspProgressStop has the same ProgressInfo del_progress as field 1 and
        /// SourceChangeInfo as field 2, so its numbering differs from this class.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name="del_progress", DataFormat = DataFormat.Default)]
        public ProgressInfo del_progress
        {
            get { return _del_progress; }
            set { _del_progress = value; }
        }
        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(3, IsRequired = false, Name="source_change_info", DataFormat = DataFormat.Default)]
        public SourceChangeInfo source_change_info
        {
            get { return _source_change_info; }
            set { _source_change_info = value; }
        }
    }
}

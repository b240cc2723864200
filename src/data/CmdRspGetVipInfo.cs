/*
 * Protobuf response carrying an optional DBVipInfo (field 1) and an optional SourceChangeInfo
 * (field 2). Both are written as nested messages only when not null, and both are null after
 * deserialization if the sender omitted them.
 */
using ProtoBuf;
using System;

namespace data{
    [Serializable, ProtoContract(Name="CmdRspGetVipInfo")]
    public class CmdRspGetVipInfo : IExtensible
    {
        private DBVipInfo _vip_info;
        private SourceChangeInfo _source_change_info;
        
        private IExtension extensionObject;
        
        public CmdRspGetVipInfo()
        {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(1, IsRequired = false, Name="vip_info", DataFormat = DataFormat.Default)]
        public DBVipInfo vip_info
        {
            get { return _vip_info; }
            set { _vip_info = value; }
        }
        /// <summary>
        /// Field number 2 here, whereas CmdRspAddVipPoints and CmdRspVipOn place SourceChangeInfo
        /// at 3. Numbers are per message, so these classes can't decode each other's bytes
        /// interchangeably.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name="source_change_info", DataFormat = DataFormat.Default)]
        public SourceChangeInfo source_change_info
        {
            get { return _source_change_info; }
            set { _source_change_info = value; }
        }
    }
}

/*
 * Protobuf message wrapping a repeated string gm_cmd as field 1. The readonly list is filled
 * through the getter on read. It is the type of the gm_info member in both CmdReqGM and CmdRspGM.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;

namespace data{
    [Serializable, ProtoContract(Name="GMInfo")]
    public class GMInfo : IExtensible
    {
        private readonly List<string> _gm_cmd = new List<string>();
        
        private IExtension extensionObject;
        
        public GMInfo()
        {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        [ProtoMember(1, Name="gm_cmd", DataFormat = DataFormat.Default)]
        public List<string> gm_cmd
        {
            get { return _gm_cmd; }
        }
    }
}

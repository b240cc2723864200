/*
 * Protobuf response with a repeated string field gm_cmd (field 1). The list is readonly and
 * created up front, so callers add entries rather than assign it. Each string is written as its
 * own field-1 entry, and an empty list writes nothing.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;

namespace data{
    [Serializable, ProtoContract(Name="CmdRspGetGmInfo")]
    public class CmdRspGetGmInfo : IExtensible
    {
        private readonly List<string> _gm_cmd = new List<string>();
        
        private IExtension extensionObject;
        
        public CmdRspGetGmInfo()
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

/*
 * Protobuf response holding one optional GMInfo sub-message as field 1, the same type and number
 * CmdReqGM uses for gm_info. It stays null, and is not written, unless assigned.
 */
using ProtoBuf;
using System;

namespace data{
    [Serializable, ProtoContract(Name="CmdRspGM")]
    public class CmdRspGM : IExtensible
    {
        private GMInfo _gm_info;
        
        private IExtension extensionObject;
        
        public CmdRspGM()
        {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        [ProtoMember(1, IsRequired = false, Name="gm_info", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GMInfo gm_info
        {
            get { return _gm_info; }
            set { _gm_info = value; }
        }
    }
}

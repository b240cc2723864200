/*
 * Protobuf request carrying one int, uin, as varint field 1. A uin of 0 equals the declared
 * default and is omitted on write, leaving nothing in the body apart from any extension fields.
 */
using ProtoBuf;
using System;

namespace data{
    [Serializable, ProtoContract(Name="CmdReqGetGmInfo")]
    public class CmdReqGetGmInfo : IExtensible
    {
        private int _uin;
        
        private IExtension extensionObject;
        
        public CmdReqGetGmInfo()
        {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        [global::System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name="uin", DataFormat = DataFormat.TwosComplement)]
        public int uin
        {
            get { return _uin; }
            set { _uin = value; }
        }
    }
}

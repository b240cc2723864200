/*
 * Protobuf request with a single int uin under field number 1. Because 0 is the declared default,
 * a zero uin is not serialized and an empty payload deserializes to uin 0. Unrecognised fields are
 * kept in extensionObject.
 */
using ProtoBuf;
using System;

namespace data{
    [Serializable, ProtoContract(Name="CmdReqGetVipInfo")]
    public class CmdReqGetVipInfo : IExtensible
    {
        private int _uin;
        
        private IExtension extensionObject;
        
        public CmdReqGetVipInfo()
        {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        [ProtoMember(1, IsRequired = false, Name="uin", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int uin
        {
            get { return _uin; }
            set { _uin = value; }
        }
    }
}

/*
 * Protobuf request pairing an optional GMInfo sub-message (field 1) with an int revert (field 2).
 * gm_info defaults to null and is not written while null; when set, it is encoded as a
 * length-delimited nested message.
 */
using ProtoBuf;
using System;

namespace data{
    [Serializable, ProtoContract(Name="CmdReqGM")]
    public class CmdReqGM : IExtensible
    {
        private GMInfo _gm_info;
        private int _revert;

        
        private IExtension extensionObject;
        
        public CmdReqGM()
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
        /// <summary>
        /// revert is a varint whose default is 0, so 0 is omitted and an absent field reads as 0.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name="revert", DataFormat = DataFormat.TwosComplement)]
        public int revert
        {
            get { return _revert; }
            set { _revert = value; }
        }
    }
}

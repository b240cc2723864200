/*
 * Single-field protobuf request holding an int pos under field number 1. Zero equals the declared
 * default and is omitted when written, so a missing field and a pos of 0 read back the same.
 */
using ProtoBuf;
using System;

namespace data{
    [Serializable, ProtoContract(Name="CmdReqBuildingStop")]
    public class CmdReqBuildingStop : IExtensible
    {
        private int _pos;
        
        private IExtension extensionObject;
        
        public CmdReqBuildingStop()
        {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        [global::System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name="pos", DataFormat = DataFormat.TwosComplement)]
        public int pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
    }
}

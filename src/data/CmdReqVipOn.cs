/*
 * Protobuf request carrying one int item_id as varint field 1. 0 is the declared default, so it is
 * omitted on write, and a deserialized message reports 0 when field 1 is missing.
 */
using ProtoBuf;
using System;

namespace data{
    [Serializable, ProtoContract(Name="CmdReqVipOn")]
    public class CmdReqVipOn : IExtensible
    {
        private int _item_id;
        
        private IExtension extensionObject;
        
        public CmdReqVipOn()
        {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        [global::System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name="item_id", DataFormat = DataFormat.TwosComplement)]
        public int item_id
        {
            get { return _item_id; }
            set { _item_id = value; }
        }
    }
}

/*
 * Protobuf request holding one int, progress_inst_id, as varint field 1. The declared default is
 * 0, so an id of 0 is not written, and a message without field 1 deserializes to 0,
 * indistinguishable from one that sent 0.
 */
using ProtoBuf;
using System;

namespace data{
    [Serializable, ProtoContract(Name="CmdReqProgressStop")]
    public class CmdReqProgressStop : IExtensible
    {
        private int _progress_inst_id;
        
        private IExtension extensionObject;
        
        public CmdReqProgressStop()
        {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        [global::System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name="progress_inst_id", DataFormat = DataFormat.TwosComplement)]
        public int progress_inst_id
        {
            get { return _progress_inst_id; }
            set { _progress_inst_id = value; }
        }
    }
}

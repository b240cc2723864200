/*
 * Protobuf response holding a single string new_device_id as field 1, the same number
 * CmdReqUpdateDeviceID uses. It starts empty to match DefaultValue(""), so an empty id is not
 * written and a missing field reads back as empty.
 */
using ProtoBuf;
using System;

namespace data{
    [Serializable, ProtoContract(Name="CmdRspUpdateDeviceID")]
    public class CmdRspUpdateDeviceID : IExtensible
    {
        private string _new_device_id = string.Empty;
        
        private IExtension extensionObject;
        
        public CmdRspUpdateDeviceID()
        {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        [global::System.ComponentModel.DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name="new_device_id", DataFormat = DataFormat.Default)]
        public string new_device_id
        {
            get { return _new_device_id; }
            set { _new_device_id = value; }
        }
    }
}

/*
 * Protobuf request with a string new_device_id (field 1) and two ints, type and push_type (fields
 * 2 and 3). The string is written length-prefixed as UTF-8 and the ints as varints. Each member
 * equal to its declared default is skipped on write.
 */
using ProtoBuf;
using System;

namespace data{
    [Serializable, ProtoContract(Name="CmdReqUpdateDeviceID")]
    public class CmdReqUpdateDeviceID : IExtensible
    {
        /// <summary>
        /// Starts as string.Empty to match DefaultValue(""), so a new instance writes nothing for
        /// field 1 and an absent field reads back as empty rather than null.
        /// </summary>
        private string _new_device_id = string.Empty;
        private int _type;
        private int _push_type;
        
        private IExtension extensionObject;
        
        public CmdReqUpdateDeviceID()
        {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        [ProtoMember(1, IsRequired = false, Name="new_device_id", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string new_device_id
        {
            get { return _new_device_id; }
            set { _new_device_id = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name="push_type", DataFormat = DataFormat.TwosComplement)]
        public int push_type
        {
            get { return _push_type; }
            set { _push_type = value; }
        }
    }
}

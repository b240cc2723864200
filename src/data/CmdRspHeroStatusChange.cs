/*
 * Protobuf response with five fields numbered 1 to 5: int status, int status_last_time, uint
 * status_time, a Position prision_pos and an int prison_user. Numeric fields are varints, skipped
 * when 0; prision_pos is a nested message, skipped when null. A reader can't distinguish a zero
 * from an unsent field.
 */
using ProtoBuf;
using System;

namespace data{
    [Serializable, ProtoContract(Name="CmdRspHeroStatusChange")]
    public class CmdRspHeroStatusChange : IExtensible
    {
        private int _status;
        private int _status_last_time;
        /// <summary>
        /// Declared uint, so on the wire it is an unsigned varint and values up to 4294967295 fit;
        /// casting it to int under unchecked arithmetic turns values above 2147483647 negative.
        /// </summary>
        private uint _status_time;
        private Position _prision_pos;
        private int _prison_user;
        
        private IExtension extensionObject;
        
        public CmdRspHeroStatusChange()
        {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        [global::System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name="status", DataFormat = DataFormat.TwosComplement)]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name="status_last_time", DataFormat = DataFormat.TwosComplement)]
        public int status_last_time
        {
            get { return _status_last_time; }
            set { _status_last_time = value; }
        }
        [ProtoMember(3, IsRequired = false, Name="status_time", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint status_time
        {
            get { return _status_time; }
            set { _status_time = value; }
        }
        /// <summary>
        /// Uses the Position type that CmdReqHeroPrisonReturn.pos also uses, but at field number 4
        /// rather than 3.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(4, IsRequired = false, Name="prision_pos", DataFormat = DataFormat.Default)]
        public Position prision_pos
        {
            get { return _prision_pos; }
            set { _prision_pos = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(5, IsRequired = false, Name="prison_user", DataFormat = DataFormat.TwosComplement)]
        public int prison_user
        {
            get { return _prison_user; }
            set { _prison_user = value; }
        }
    }
}

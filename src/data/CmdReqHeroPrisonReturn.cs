/*
 * Protobuf request carrying an int hero_user (field 1) and an optional Position sub-message pos
 * (field 3). hero_user is omitted when 0 and pos when null, so both read back at their defaults if
 * absent.
 */
using ProtoBuf;
using System;

namespace data{
    [Serializable, ProtoContract(Name="CmdReqHeroPrisonReturn")]
    public class CmdReqHeroPrisonReturn : IExtensible
    {
        private int _hero_user;
        private Position _pos;
        
        private IExtension extensionObject;
        
        public CmdReqHeroPrisonReturn()
        {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        [global::System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name="hero_user", DataFormat = DataFormat.TwosComplement)]
        public int hero_user
        {
            get { return _hero_user; }
            set { _hero_user = value; }
        }
        /// <summary>
        /// Field number 3, with no field 2 declared in the class; a value a peer tags 2 has no
        /// member here and is kept in the extension object.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name="pos", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Position pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
    }
}

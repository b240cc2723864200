/*
 * Protobuf request with five int fields numbered 1 to 5: prison_user, release_user, k, union_id
 * and force_flag. Each is encoded as a plain varint. Any field holding 0 is skipped on write
 * because 0 is its declared default, so the receiver can't tell 0 from absent. Field numbers this
 * class doesn't know are kept in extensionObject.
 */
using ProtoBuf;
using System;

namespace data{
    [Serializable, ProtoContract(Name="CmdReqFightTryRelease")]
    public class CmdReqFightTryRelease : IExtensible
    {
        private int _prison_user;
        private int _release_user;
        private int _k;
        private int _union_id;
        private int _force_flag;
        
        private IExtension extensionObject;
        
        public CmdReqFightTryRelease()
        {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// TwosComplement means standard int32 varint encoding: small positive values take one or
        /// two bytes, while any negative value is sign-extended to ten bytes.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name="prison_user", DataFormat = DataFormat.TwosComplement)]
        public int prison_user
        {
            get { return _prison_user; }
            set { _prison_user = value; }
        }
        [ProtoMember(2, IsRequired = false, Name="release_user", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int release_user
        {
            get { return _release_user; }
            set { _release_user = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name="k", DataFormat = DataFormat.TwosComplement)]
        public int k
        {
            get { return _k; }
            set { _k = value; }
        }
        [ProtoMember(4, IsRequired = false, Name="union_id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int union_id
        {
            get { return _union_id; }
            set { _union_id = value; }
        }
        /// <summary>
        /// Field number 5; the number, not the property name, identifies the value on the wire, so
        /// renumbering breaks compatibility with peers using the old layout.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name="force_flag", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int force_flag
        {
            get { return _force_flag; }
            set { _force_flag = value; }
        }
    }
}

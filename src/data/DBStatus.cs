/*
 * Declares two small protobuf-net contracts with only int fields: BufStatusInfo with func, value
 * and func_param on tags 1 to 3, and HeroEquipSimple with pos and id on tags 1 and 2. Each has
 * plain get/set properties, zero defaults that are left off the wire, and an IExtensible store for
 * unknown tags.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace data
{
    
    [Serializable, ProtoContract(Name=@"BufStatusInfo")]
    public class BufStatusInfo : IExtensible
    {
        private int _func;
        [ProtoMember(1, IsRequired = false, Name=@"func", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int func
        {
            get { return _func; }
            set { _func = value; }
        }
        private int _value;
        [ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int value
        {
            get { return _value; }
            set { _value = value; }
        }
        private int _func_param;
        [ProtoMember(3, IsRequired = false, Name=@"func_param", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int func_param
        {
            get { return _func_param; }
            set { _func_param = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// id sits on tag 2 here but on tag 5 in DBHeroEquipItem, while both use tag 1 for pos. Bytes
    /// written for one type put id into a different property when read as the other.
    /// </summary>
    [Serializable, ProtoContract(Name=@"HeroEquipSimple")]
    public class HeroEquipSimple : IExtensible
    {
        private int _pos;
        [ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int pos
        {
            get { return _pos; }
            set { _pos = value; }
        }
        private int _id;
        [ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

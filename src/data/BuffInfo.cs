/*
 * Wraps a repeated list of ItemBuff entries as a protobuf message. protobuf-net fills the list
 * through the getter when reading. Unknown fields it receives are kept in the extension object, so
 * they survive re-serialization.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;

namespace data{
    [Serializable, ProtoContract(Name="BuffInfo")]
    public class BuffInfo : IExtensible
    {
        /// <summary>
        /// Readonly and never null: deserialization appends entries to it, and an empty list writes
        /// no field 1.
        /// </summary>
        private readonly List<ItemBuff> _item_buff = new List<ItemBuff>();
        
        private IExtension extensionObject;
        
        public BuffInfo()
        {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        [ProtoMember(1, Name="item_buff", DataFormat = DataFormat.Default)]
        public List<ItemBuff> item_buff
        {
            get { return _item_buff; }
        }
    }
}

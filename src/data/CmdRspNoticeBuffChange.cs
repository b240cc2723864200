/*
 * Protobuf message carrying a repeated list of ItemBuff entries as field 1, the same shape as
 * BuffInfo. The list exists from construction and is filled through the getter during
 * deserialization. An empty list writes no bytes for it.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;

namespace data{
    [Serializable, ProtoContract(Name="CmdRspNoticeBuffChange")]
    public class CmdRspNoticeBuffChange : IExtensible
    {
        private readonly List<ItemBuff> _item_buff = new List<ItemBuff>();
        
        private IExtension extensionObject;
        
        public CmdRspNoticeBuffChange()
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

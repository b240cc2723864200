/*
 * Protobuf response bundling three optional sub-messages: DBItemInfo (field 1), ItemBuff (field 2)
 * and SourceChangeInfo (field 3). Each defaults to null, is skipped on write while null, and is
 * encoded as a length-delimited nested message when set. A reader must check each one for null
 * before use.
 */
using ProtoBuf;
using System;

namespace data{
    [Serializable, ProtoContract(Name="CmdRspAddBuff")]
    public class CmdRspAddBuff : IExtensible
    {
        private DBItemInfo _item_info;
        private ItemBuff _item_buff;
        private SourceChangeInfo _source_change_info;
        
        private IExtension extensionObject;
        
        public CmdRspAddBuff()
        {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        [ProtoMember(1, IsRequired = false, Name="item_info", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBItemInfo item_info
        {
            get { return _item_info; }
            set { _item_info = value; }
        }
        /// <summary>
        /// A single ItemBuff here, unlike the repeated item_buff lists of the same element type in
        /// BuffInfo and CmdRspNoticeBuffChange.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name="item_buff", DataFormat = DataFormat.Default)]
        public ItemBuff item_buff
        {
            get { return _item_buff; }
            set { _item_buff = value; }
        }
        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(3, IsRequired = false, Name="source_change_info", DataFormat = DataFormat.Default)]
        public SourceChangeInfo source_change_info
        {
            get { return _source_change_info; }
            set { _source_change_info = value; }
        }
    }
}

/*
 * Protobuf message with item_id, buff_id and end_time as fields 1 to 3, all varints omitted when
 * 0. It appears as a single value in CmdRspAddBuff and as list elements in BuffInfo and
 * CmdRspNoticeBuffChange.
 */
using ProtoBuf;
using System;

namespace data{
    [Serializable, ProtoContract(Name="ItemBuff")]
    public class ItemBuff : IExtensible
    {
        private int _item_id;
        private int _buff_id;
        private uint _end_time;
        
        private IExtension extensionObject;
        
        public ItemBuff()
        {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        [ProtoMember(1, IsRequired = false, Name="item_id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_id
        {
            get { return _item_id; }
            set { _item_id = value; }
        }
        [ProtoMember(2, IsRequired = false, Name="buff_id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int buff_id
        {
            get { return _buff_id; }
            set { _buff_id = value; }
        }
        /// <summary>
        /// end_time is a uint, so it holds 0 to 4294967295 and can't be negative. A value of 0 is
        /// not sent, and an ItemBuff read without field 3 reports 0.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name="end_time", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint end_time
        {
            get { return _end_time; }
            set { _end_time = value; }
        }
    }
}

/*
 * Protobuf response carrying optional DBVipInfo (field 1), DBItemInfo (field 2) and
 * SourceChangeInfo (field 3) sub-messages. Each is written as a length-delimited nested message
 * only when non-null. The layout matches CmdRspAddVipPoints field for field, so bytes of one
 * decode as the other.
 */
using ProtoBuf;
using System;

namespace data{
    [Serializable, ProtoContract(Name="CmdRspVipOn")]
    public class CmdRspVipOn : IExtensible
    {
        private DBVipInfo _vip_info;
        private DBItemInfo _item_info;
        private SourceChangeInfo _source_change_info;
        
        /// <summary>
        /// Holds unrecognised fields from incoming data. Extensible creates it on demand, so those
        /// fields are emitted again when the object is reserialized.
        /// </summary>
        private IExtension extensionObject;
        
        public CmdRspVipOn()
        {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(1, IsRequired = false, Name="vip_info", DataFormat = DataFormat.Default)]
        public DBVipInfo vip_info
        {
            get { return _vip_info; }
            set { _vip_info = value; }
        }
        [ProtoMember(2, IsRequired = false, Name="item_info", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DBItemInfo item_info
        {
            get { return _item_info; }
            set { _item_info = value; }
        }
        [ProtoMember(3, IsRequired = false, Name="source_change_info", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SourceChangeInfo source_change_info
        {
            get { return _source_change_info; }
            set { _source_change_info = value; }
        }
    }
}

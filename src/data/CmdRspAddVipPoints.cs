/*
 * Protobuf response with three optional nested messages: DBVipInfo as field 1, DBItemInfo as field
 * 2 and SourceChangeInfo as field 3. Null members are left out when serializing, and any that
 * don't arrive stay null after deserialization.
 */
using ProtoBuf;
using System;

namespace data{
    [Serializable, ProtoContract(Name="CmdRspAddVipPoints")]
    public class CmdRspAddVipPoints : IExtensible
    {
        private DBVipInfo _vip_info;
        private DBItemInfo _item_info;
        private SourceChangeInfo _source_change_info;
        
        /// <summary>
        /// Created lazily by Extensible.GetExtensionObject, only when called with createIfMissing
        /// true. It holds unknown fields so that data from a newer schema can be written back out.
        /// </summary>
        private IExtension extensionObject;
        
        public CmdRspAddVipPoints()
        {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// CmdRspVipOn uses the same three types under the same field numbers, so both messages
        /// share this wire layout.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name="vip_info", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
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

/*
 * Protobuf message pairing an int uin (field 1) with an int point (field 2), each a varint skipped
 * on write when 0. The class does no ordering or ranking itself; it only carries the two values,
 * and unknown fields go to the extension object.
 */
using ProtoBuf;
using System;

namespace data{
    [Serializable, ProtoContract(Name="UnionRankInfo")]
    public class UnionRankInfo : IExtensible
    {
        private int _uin;
        private int _point;
        
        private IExtension extensionObject;
        
        public UnionRankInfo()
        {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        [ProtoMember(1, IsRequired = false, Name="uin", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int uin
        {
            get { return _uin; }
            set { _uin = value; }
        }
        [ProtoMember(2, IsRequired = false, Name="point", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int point
        {
            get { return _point; }
            set { _point = value; }
        }
    }
}

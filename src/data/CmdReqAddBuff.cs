/*
 * Carries an item id and a buff id as a protobuf request. Each int is written as a varint under
 * field numbers 1 and 2. A value of 0 matches the declared default, so it is left off the wire and
 * reads back as 0.
 */
using ProtoBuf;
using System;

namespace data{
    [Serializable, ProtoContract(Name="CmdReqAddBuff")]
    public class CmdReqAddBuff : IExtensible
    {
        private int _item_id;
        private int _buff_id;
        
        /// <summary>
        /// Holds incoming fields that match no known member. Extensible creates it only when
        /// createIfMissing is true, so those fields can be written back out unchanged.
        /// </summary>
        private IExtension extensionObject;
        
        public CmdReqAddBuff()
        {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        [global::System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name="item_id", DataFormat = DataFormat.TwosComplement)]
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
    }
}

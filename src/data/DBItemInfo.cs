/*
 * Defines two protobuf-net messages. DBItemInfo holds a pair of integers under tags 1 and 2.
 * DBItemPack holds a repeated list of DBItemInfo messages under its tag 1. Both keep unknown
 * fields so they survive a round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace data {

  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "DBItemInfo")]
  public class DBItemInfo : global::ProtoBuf.IExtensible {
    private int _item_id;
    private int _item_num;
    private global::ProtoBuf.IExtension extensionObject;

    public DBItemInfo() {
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Both ints default to 0 and are left out at that value. An entry with item_id 5 and item_num
    /// 0 therefore carries only tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int item_id {
      get { return _item_id; }
      set { _item_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "item_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int item_num {
      get { return _item_num; }
      set { _item_num = value; }
    }
  }

  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "DBItemPack")]
  public class DBItemPack : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The list is never null and is filled by Add during deserialization, so reading into an
    /// existing pack appends to it. Entries with the same item_id are kept as separate entries;
    /// nothing here merges them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DBItemInfo> _item_list = new global::System.Collections.Generic.List<DBItemInfo>();

    public DBItemPack() {
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoMember(1, Name = "item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DBItemInfo> item_list {
      get { return _item_list; }
    }
  }
}

#endregion Designer generated code

/*
 * Defines DefenceInfo, a protobuf-net message of two ints: id under tag 1 and num under tag 2.
 * Both are varint-encoded and left out when they are 0.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace data {

  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "DefenceInfo")]
  public class DefenceInfo : global::ProtoBuf.IExtensible {
    private int _id;
    private int _num;
    private global::ProtoBuf.IExtension extensionObject;

    public DefenceInfo() {
    }

    /// <summary>
    /// Gives protobuf-net the holder for unknown tags, and creates it only when createIfMissing is
    /// true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int id {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int num {
      get { return _num; }
      set { _num = value; }
    }
  }
}

#endregion Designer generated code

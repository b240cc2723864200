/*
 * Pairs two ints, class_type and id, as the element message of ReseachInfo.id_list. Both default
 * to 0 and are left out of the output when 0.
 */
namespace data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReaeachClassInfo")]
  public class ReaeachClassInfo : global::ProtoBuf.IExtensible
  {
    public ReaeachClassInfo()
    {
    }

    /// <summary>
    /// Number 1 on the wire; any int is accepted without a check.
    /// </summary>
    private int _class_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"class_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int class_type
    {
      get
      {
        return this._class_type;
      }
      set
      {
        this._class_type = value;
      }
    }

    /// <summary>
    /// Because 0 is never written, a reader cannot tell a stored 0 from a missing value; both give
    /// 0 after reading.
    /// </summary>
    private int _id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get
      {
        return this._id;
      }
      set
      {
        this._id = value;
      }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

}

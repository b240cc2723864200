/*
 * Wraps one HospitalInfo as protobuf field 1 for protobuf-net. It is null until it is set, or
 * until input that contains tag 1 is read into it.
 */
namespace data
{
  /// <summary>
  /// The hospital now.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspHipital")]
  public partial class CmdRspHipital : global::ProtoBuf.IExtensible
  {
    public CmdRspHipital() {}

    /// <summary>
    /// Null equals the declared DefaultValue, so an unset hospital_info is not written and reads
    /// back as null.
    /// </summary>
    private HospitalInfo _hospital_info = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hospital_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HospitalInfo hospital_info
    {
      get { return _hospital_info; }
      set { _hospital_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

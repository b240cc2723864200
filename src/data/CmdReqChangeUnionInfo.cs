/*
 * Carries a selector and two payload fields, and the selector says which payload counts.
 * protobuf-net writes both payloads whenever they differ from their defaults, so a leftover desc
 * travels along with a picture change.
 */
namespace data
{
  /// <summary>
  /// Changes one alliance setting: type (UnionData_Type) says which of desc or union_pic.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqChangeUnionInfo")]
  public partial class CmdReqChangeUnionInfo : global::ProtoBuf.IExtensible
  {
    public CmdReqChangeUnionInfo() {}

    /// <summary>
    /// Takes a value from UnionData_Type; 0 is not written, so an unset type reaches the reader as
    /// absent.
    /// </summary>
    private int _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Starts as the empty string, not null. An empty desc is not written, so sending empty text
    /// looks the same as not sending the field.
    /// </summary>
    private string _desc = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }
    private int _union_pic;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"union_pic", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int union_pic
    {
      get { return _union_pic; }
      set { _union_pic = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

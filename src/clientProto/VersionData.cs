/*
 * Declares VersionData, a protobuf-net message with two version strings that default to "0.0.9"
 * and a list of file names.
 */
namespace clientProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VersionData")]
  public class VersionData : global::ProtoBuf.IExtensible
  {
    public VersionData() {}
    
    /// <summary>
    /// The initializer and the DefaultValue are both "0.0.9", so a value equal to it is not written
    /// and a missing field reads back as "0.0.9". Changing one without the other makes that value
    /// come back wrong.
    /// </summary>
    private string _sourceVer = "0.0.9";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sourceVer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("0.0.9")]
    public string sourceVer
    {
      get { return _sourceVer; }
      set { _sourceVer = value; }
    }
    private string _updatingVer = "0.0.9";
    [global::System.ComponentModel.DefaultValueAttribute("0.0.9")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"updatingVer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string updatingVer
    {
      get { return _updatingVer; }
      set { _updatingVer = value; }
    }
    /// <summary>
    /// Read-only and never null. Reading into an existing instance appends names rather than
    /// replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _fileList = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(3, Name=@"fileList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> fileList
    {
      get { return _fileList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

/*
 * Carries a login name and a password as length-prefixed UTF-8 strings in fields 1 and 2 of a
 * protobuf-net message.
 */
namespace data
{
  /// <summary>
  /// Binds the guest account to a login name and password.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqRegist")]
  public partial class CmdReqRegist : global::ProtoBuf.IExtensible
  {
    public CmdReqRegist() {}

    /// <summary>
    /// Starts empty. An empty name is omitted on write and reads back as empty, not null.
    /// </summary>
    private string _login_name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"login_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string login_name
    {
      get { return _login_name; }
      set { _login_name = value; }
    }
    /// <summary>
    /// Serialized exactly as set. The class applies no transformation beyond writing the string's
    /// UTF-8 bytes after a varint length.
    /// </summary>
    private string _password = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string password
    {
      get { return _password; }
      set { _password = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

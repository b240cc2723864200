/*
 * Holds the login name as field 1, a length-prefixed UTF-8 string, in a protobuf-net message.
 */
namespace data
{
  /// <summary>
  /// The login request: the account name.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqLogin")]
  public partial class CmdReqLogin : global::ProtoBuf.IExtensible
  {
    public CmdReqLogin() {}

    /// <summary>
    /// An empty name is not written, which gives a zero-byte message. The name "ab" would encode as
    /// 0A 02 61 62.
    /// </summary>
    private string _login_name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"login_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string login_name
    {
      get { return _login_name; }
      set { _login_name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Carries one string under protobuf tag 1. It starts as empty rather than null, and since that
 * equals its DefaultValue, an empty name is not written and reads back as empty.
 */
namespace data
{
  /// <summary>
  /// The login name the account is now bound to.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspRegist")]
  public partial class CmdRspRegist : global::ProtoBuf.IExtensible
  {
    public CmdRspRegist() {}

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

/*
 * Packs three optional fields, tags 1 to 3, into one protobuf-net message. Each field is left at
 * its default when its tag is missing, so readers check home_user_data and union_data for null and
 * login_name for empty.
 */
namespace data
{
  /// <summary>
  /// The login reply: the player's whole home state, the account name and the alliance data
  /// (null when the player is in no alliance).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspLogin")]
  public partial class CmdRspLogin : global::ProtoBuf.IExtensible
  {
    public CmdRspLogin() {}

    private CUserData _home_user_data = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"home_user_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CUserData home_user_data
    {
      get { return _home_user_data; }
      set { _home_user_data = value; }
    }
    /// <summary>
    /// Starts as an empty string, not null. Because that equals the DefaultValue, an empty name is
    /// not written and reads back as empty.
    /// </summary>
    private string _login_name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"login_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string login_name
    {
      get { return _login_name; }
      set { _login_name = value; }
    }
    /// <summary>
    /// Null matches the DefaultValue, so nothing goes out under tag 3 while this is unset.
    /// </summary>
    private DBUnionData _union_data = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"union_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DBUnionData union_data
    {
      get { return _union_data; }
      set { _union_data = value; }
    }
    /// <summary>
    /// Keeps fields read under tags not declared here, so serializing the object again writes them
    /// back unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

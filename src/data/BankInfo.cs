namespace data
{
  /// <summary>
  /// The player's bank state (CUserData).
  /// No member of it is read by the client, so it declares no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BankInfo")]
  public partial class BankInfo : global::ProtoBuf.IExtensible
  {
    public BankInfo() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

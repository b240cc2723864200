namespace data
{
  /// <summary>
  /// A status on the player's city (DBBaseInfo).
  /// No member of it is read by the client, so it declares no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CityStatus")]
  public partial class CityStatus : global::ProtoBuf.IExtensible
  {
    public CityStatus() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

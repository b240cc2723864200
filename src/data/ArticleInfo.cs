namespace data
{
  /// <summary>
  /// An equipment article (forge messages).
  /// No member of it is read by the client, so it declares no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArticleInfo")]
  public partial class ArticleInfo : global::ProtoBuf.IExtensible
  {
    public ArticleInfo() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

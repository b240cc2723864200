namespace data
{
  /// <summary>
  /// A tab of the article inventory (forge messages).
  /// No member of it is read by the client, so it declares no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArticleTabsInfo")]
  public partial class ArticleTabsInfo : global::ProtoBuf.IExtensible
  {
    public ArticleTabsInfo() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

/*
 * Response body for one page of the mailbox: a list of DBMail entries, the index of the first
 * entry and the mailbox total, under protobuf-net numbers 1 to 3. The list length plus begin_index
 * gives the page's reach. For example, begin_index 20 with 10 mails covers indices 20 to 29, and a
 * total_num of 45 means mails remain after index 29.
 */
namespace data
{
  /// <summary>
  /// A page of mails: the mails from begin_index on, and how many the mailbox holds.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspGetMailSimpleInfo")]
  public partial class CmdRspGetMailSimpleInfo : global::ProtoBuf.IExtensible
  {
    public CmdRspGetMailSimpleInfo() {}

    /// <summary>
    /// Never null; decode appends entries in wire order, and the list is empty when the page holds
    /// no mails.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DBMail> _mail_list = new global::System.Collections.Generic.List<DBMail>();
    [global::ProtoBuf.ProtoMember(1, Name=@"mail_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DBMail> mail_list
    {
      get { return _mail_list; }
    }
    /// <summary>
    /// Zero is the first page; it is left off the wire and decodes as 0 when absent.
    /// </summary>
    private int _begin_index;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"begin_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int begin_index
    {
      get { return _begin_index; }
      set { _begin_index = value; }
    }
    /// <summary>
    /// Counts every mail in the mailbox, not only this page; zero is omitted when written.
    /// </summary>
    private int _total_num;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"total_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int total_num
    {
      get { return _total_num; }
      set { _total_num = value; }
    }
    /// <summary>
    /// Lazily created store for unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

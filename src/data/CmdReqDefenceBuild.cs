/*
 * Sends four varint fields: the kind of stock (field 1), the unit (2), how many (3) and an instant
 * flag (4). Any of them left at 0 is omitted. So type 0 (defence) and instant 0 (normal build) are
 * sent by leaving their fields out.
 */
namespace data
{
  /// <summary>
  /// Builds num of defence or tactics unit id (type 0 defence, 1 tactics); instant 1 pays to finish at once.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdReqDefenceBuild")]
  public partial class CmdReqDefenceBuild : global::ProtoBuf.IExtensible
  {
    public CmdReqDefenceBuild() {}

    /// <summary>
    /// 0 picks defence and 1 tactics, the same split that CmdReqDefenceInfo.type uses; other values
    /// are not rejected here.
    /// </summary>
    private int _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private int _num;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    /// <summary>
    /// Used as a flag, where 1 pays for immediate completion. Because it is an int rather than a
    /// bool, any other value is still serialized.
    /// </summary>
    private int _instant;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"instant", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int instant
    {
      get { return _instant; }
      set { _instant = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

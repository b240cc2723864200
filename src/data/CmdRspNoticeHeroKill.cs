/*
 * Carries five plain int fields, tags 1 to 5, for protobuf-net. Each is written as a varint
 * (TwosComplement) and, having a DefaultValue of 0, is skipped when it is zero. A zero field and
 * an absent field therefore read back the same. A negative value takes ten bytes on the wire.
 */
namespace data
{
  /// <summary>
  /// Notice: the hero of player user was executed by killer; the killer gets a buff
  /// (up_percent until buff_end_time).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CmdRspNoticeHeroKill")]
  public partial class CmdRspNoticeHeroKill : global::ProtoBuf.IExtensible
  {
    public CmdRspNoticeHeroKill() {}

    /// <summary>
    /// An id of 0 is not written and cannot be told apart from a missing tag 1.
    /// </summary>
    private int _user;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int user
    {
      get { return _user; }
      set { _user = value; }
    }
    private int _killer;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"killer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int killer
    {
      get { return _killer; }
      set { _killer = value; }
    }
    /// <summary>
    /// A bare int with no unit stated here, so compare it only with values from the same source.
    /// </summary>
    private int _status_time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"status_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int status_time
    {
      get { return _status_time; }
      set { _status_time = value; }
    }
    private int _buff_end_time;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"buff_end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buff_end_time
    {
      get { return _buff_end_time; }
      set { _buff_end_time = value; }
    }
    /// <summary>
    /// As an int it cannot carry fractional percentages. A value of 0 is left off the wire.
    /// </summary>
    private int _up_percent;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"up_percent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int up_percent
    {
      get { return _up_percent; }
      set { _up_percent = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

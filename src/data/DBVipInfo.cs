/*
 * Defines DBVipInfo, a flat protobuf-net message of seven numeric members under tags 1 to 7. It
 * mixes signed ints with two uint members. The properties only read and write their fields, and
 * unknown tags are kept in the extension object.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace data {

  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "DBVipInfo")]
  public class DBVipInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// begin_time is int while total_time is uint. Arithmetic that combines them needs explicit
    /// casts and has to handle the difference in sign.
    /// </summary>
    private int _vip_level;
    private int _begin_time;
    private uint _total_time;
    private uint _points;
    private int _next_login_points;
    private int _cur_streak;
    private int _login_upgrade_flag;
    private global::ProtoBuf.IExtension extensionObject;

    public DBVipInfo() {
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int vip_level {
      get { return _vip_level; }
      set { _vip_level = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "begin_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int begin_time {
      get { return _begin_time; }
      set { _begin_time = value; }
    }

    /// <summary>
    /// uint values use unsigned varints, so 300 takes two bytes. A value of 0 is left out because
    /// it equals default(uint).
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "total_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint total_time {
      get { return _total_time; }
      set { _total_time = value; }
    }

    /// <summary>
    /// points is uint. Subtracting more than its current value in an unchecked context wraps to a
    /// large number instead of going negative, and there is no check here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint points {
      get { return _points; }
      set { _points = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "next_login_points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int next_login_points {
      get { return _next_login_points; }
      set { _next_login_points = value; }
    }

    /// <summary>
    /// The int members accept negative values, but each negative value costs ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "cur_streak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int cur_streak {
      get { return _cur_streak; }
      set { _cur_streak = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "login_upgrade_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int login_upgrade_flag {
      get { return _login_upgrade_flag; }
      set { _login_upgrade_flag = value; }
    }
  }
}

#endregion Designer generated code

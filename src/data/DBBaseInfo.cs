/*
 * Defines one large protobuf-net message, DBBaseInfo, with thirty-nine tagged members. They are
 * signed and unsigned integers, five ulong values with five uint members named after them, several
 * strings, a nested Position, and two repeated lists: one of CityStatus messages and one of ints.
 * Each property only reads or writes its backing field, so the class has no behaviour of its own
 * and its rules are those of the wire format. Tag numbers, not declaration order, define the
 * layout. Unknown tags are kept in the extension object for round trips.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace data {

  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "DBBaseInfo")]
  public class DBBaseInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Backing fields are grouped by type rather than by tag. protobuf-net reads the attributes on
    /// the properties, so the order of these declarations does not affect the encoded bytes.
    /// </summary>
    private int _uin;
    private int _level;
    private ulong _source1;
    private ulong _source2;
    private ulong _source3;
    private ulong _source4;
    private ulong _source5;
    private int _cash;
    private Position _city_position;
    private int _base_k;
    private uint _source1_charge_time;
    private uint _source2_charge_time;
    private uint _source3_charge_time;
    private uint _source4_charge_time;
    private uint _source5_charge_time;
    private int _title_id;
    private int _title_end_time;
    private int _boss_title_id;
    private int _boss_title_end_time;
    private int _speak_num;
    private int _unread_speak_num;
    private int _user_pic;
    private uint _last_login_time;
    private int _device_type;
    private int _step;
    private int _login_day;
    private int _login_gift_flag;
    private int _union_join_flag;
    private int _ab_flag;
    private int _push_flag;
    private uint _regist_time;
    private int _push_type;
    /// <summary>
    /// Stays null until an unknown tag is read or protobuf-net asks for the object to be created.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// String fields start as string.Empty, which matches the DefaultValue("") on their properties.
    /// A new instance writes none of them until a non-empty value is set.
    /// </summary>
    private string _user_name = string.Empty;
    /// <summary>
    /// The readonly lists are created once per instance and never replaced. Callers change them in
    /// place, and deserializing into an existing object appends to them rather than clearing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CityStatus> _city_status = new global::System.Collections.Generic.List<CityStatus>();
    private string _city_name = string.Empty;
    private string _notice = string.Empty;
    private string _device_id = string.Empty;
    private string _language = string.Empty;
    private readonly global::System.Collections.Generic.List<int> _step_list = new global::System.Collections.Generic.List<int>();

    public DBBaseInfo() {
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// uin is a TwosComplement varint. A value of 1000 encodes in two bytes, while any negative
    /// value costs ten bytes because the sign fills the full 64-bit varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "uin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int uin {
      get { return _uin; }
      set { _uin = value; }
    }

    /// <summary>
    /// With DefaultValue("") an empty name is left out of the output. A reader then keeps the
    /// initializer's string.Empty, so an empty name and an absent one look the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string user_name {
      get { return _user_name; }
      set { _user_name = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int level {
      get { return _level; }
      set { _level = value; }
    }

    /// <summary>
    /// The five ulong members also use varint encoding. A value above 2^63 takes the full ten
    /// bytes, and 0 is left out because it equals default(ulong).
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "source1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong source1 {
      get { return _source1; }
      set { _source1 = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "source2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong source2 {
      get { return _source2; }
      set { _source2 = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "source3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong source3 {
      get { return _source3; }
      set { _source3 = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "source4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong source4 {
      get { return _source4; }
      set { _source4 = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "source5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong source5 {
      get { return _source5; }
      set { _source5 = value; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int cash {
      get { return _cash; }
      set { _cash = value; }
    }

    /// <summary>
    /// A null Position writes nothing for tag 10. After reading bytes without that tag the property
    /// stays null, so callers must check it before use.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = "city_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Position city_position {
      get { return _city_position; }
      set { _city_position = value; }
    }

    /// <summary>
    /// Each CityStatus is written as its own length-delimited entry under tag 11, in list order. An
    /// empty list produces no bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, Name = "city_status", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CityStatus> city_status {
      get { return _city_status; }
    }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = "base_k", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int base_k {
      get { return _base_k; }
      set { _base_k = value; }
    }

    /// <summary>
    /// These uint members share only a numbering in their names with the ulong members. Nothing in
    /// this class ties a value to its time, so setting one leaves the other unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = "source1_charge_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint source1_charge_time {
      get { return _source1_charge_time; }
      set { _source1_charge_time = value; }
    }

    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = "source2_charge_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint source2_charge_time {
      get { return _source2_charge_time; }
      set { _source2_charge_time = value; }
    }

    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = "source3_charge_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint source3_charge_time {
      get { return _source3_charge_time; }
      set { _source3_charge_time = value; }
    }

    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = "source4_charge_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint source4_charge_time {
      get { return _source4_charge_time; }
      set { _source4_charge_time = value; }
    }

    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = "source5_charge_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint source5_charge_time {
      get { return _source5_charge_time; }
      set { _source5_charge_time = value; }
    }

    /// <summary>
    /// city_name and notice behave like user_name: an empty string is not serialized.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = "city_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string city_name {
      get { return _city_name; }
      set { _city_name = value; }
    }

    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = "notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string notice {
      get { return _notice; }
      set { _notice = value; }
    }

    /// <summary>
    /// These time members are plain signed ints with no conversion. They use the same varint
    /// encoding as the counters, so a negative value costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = "title_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int title_id {
      get { return _title_id; }
      set { _title_id = value; }
    }

    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = "title_end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int title_end_time {
      get { return _title_end_time; }
      set { _title_end_time = value; }
    }

    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = "boss_title_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int boss_title_id {
      get { return _boss_title_id; }
      set { _boss_title_id = value; }
    }

    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = "boss_title_end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int boss_title_end_time {
      get { return _boss_title_end_time; }
      set { _boss_title_end_time = value; }
    }

    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = "speak_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int speak_num {
      get { return _speak_num; }
      set { _speak_num = value; }
    }

    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = "unread_speak_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int unread_speak_num {
      get { return _unread_speak_num; }
      set { _unread_speak_num = value; }
    }

    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = "user_pic", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int user_pic {
      get { return _user_pic; }
      set { _user_pic = value; }
    }

    /// <summary>
    /// last_login_time and regist_time are uint, so values up to 4294967295 fit. Assigning from an
    /// int needs a cast, and an unchecked cast of a negative int wraps to a large value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = "last_login_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint last_login_time {
      get { return _last_login_time; }
      set { _last_login_time = value; }
    }

    /// <summary>
    /// Like the other strings, device_id is skipped when it is empty, and so is language.
    /// </summary>
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = "device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string device_id {
      get { return _device_id; }
      set { _device_id = value; }
    }

    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = "device_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int device_type {
      get { return _device_type; }
      set { _device_type = value; }
    }

    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = "step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int step {
      get { return _step; }
      set { _step = value; }
    }

    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = "language", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string language {
      get { return _language; }
      set { _language = value; }
    }

    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = "login_day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int login_day {
      get { return _login_day; }
      set { _login_day = value; }
    }

    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name = "login_gift_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int login_gift_flag {
      get { return _login_gift_flag; }
      set { _login_gift_flag = value; }
    }

    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name = "union_join_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int union_join_flag {
      get { return _union_join_flag; }
      set { _union_join_flag = value; }
    }

    /// <summary>
    /// Repeated ints are written as one tagged varint per element because IsPacked is not set. For
    /// example, the list {3, 7} becomes two entries under tag 35.
    /// </summary>
    [global::ProtoBuf.ProtoMember(35, Name = "step_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> step_list {
      get { return _step_list; }
    }

    /// <summary>
    /// Flag members are plain ints with no range imposed by the class. The value 0 is the default
    /// and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name = "ab_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int ab_flag {
      get { return _ab_flag; }
      set { _ab_flag = value; }
    }

    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name = "push_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int push_flag {
      get { return _push_flag; }
      set { _push_flag = value; }
    }

    [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name = "regist_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint regist_time {
      get { return _regist_time; }
      set { _regist_time = value; }
    }

    [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name = "push_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int push_type {
      get { return _push_type; }
      set { _push_type = value; }
    }
  }
}

#endregion Designer generated code

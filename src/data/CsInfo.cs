/*
 * Defines the one envelope message that is serialized with protobuf-net: an id, a CmdID, an
 * optional integer result, an optional svrtime, and one optional sub-message property for each
 * request or response kind, plus two extension-info containers. Each property is a plain get/set
 * over a private field, so the class holds no logic and no state beyond those fields. On write,
 * protobuf-net walks the ProtoMember attributes, writes each member under its tag number, and
 * skips null sub-messages and optional scalars equal to zero. On read, tags with no matching
 * member go into the extension object. Nothing here limits the envelope to one payload or checks
 * that the payload matches cmd. Callers fill in the envelope and read back whichever properties
 * are non-null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace data
{
  /// <summary>
  /// ProtoContract makes protobuf-net map this type by the ProtoMember tag numbers below, not by
  /// property names. A renamed property therefore still decodes, but a changed tag number does not.
  /// Every tag must also stay unique within the class, because peers match fields by number only.
  /// Serializable separately opts the private fields into .NET runtime serialization.
  /// </summary>
  [Serializable, ProtoContract(Name="CsInfo")]
  public class CsInfo : IExtensible
  {
    private int _id;
    private CmdID _cmd;
    private int _result;
    /// <summary>
    /// Payload fields start as null. protobuf-net does not write a payload that is still null, so
    /// the encoded size grows only with the sub-messages that were assigned. On read, a tag that is
    /// absent from the stream leaves its field null, so any code reading a payload must null-check
    /// it first.
    /// </summary>
    private CmdReqMapInfo _req_mapinfo;
    private CmdRspMapInfo _rsp_mapinfo;
    private CmdReqMove _req_move;
    private CmdRspMove _rsp_move;
    private CmdReqArmyAction _req_armyaction;
    private CmdRspArmyAction _rsp_armyaction;
    private CmdReqSpeed _req_speed;
    private CmdRspSpeed _rsp_speed;
    /// <summary>
    /// Declared as uint, so a value above int.MaxValue keeps its magnitude instead of turning
    /// negative; see the svrtime property for how it is encoded.
    /// </summary>
    private uint _svrtime;
    private CmdRspArmyInfo _rsp_armyinfo;
    private CmdReqBack _req_back;
    private CmdReqLogin _req_login;
    private CmdRspLogin _rsp_login;
    private CmdRspArmyReturn _rsp_armyreturn;
    private CmdReqBigMap _req_bigmap;
    private CmdRspBigMap _rsp_bigmap;
    private CmdRspFight _rsp_fight;
    private CmdRspCityChange _rsp_city_change;
    private CmdReqBuyItem _req_buyitem;
    private CmdRspBuyItem _rsp_buyitem;
    private CmdReqBuild _req_build;
    private CmdRspBuild _rsp_build;
    private CmdReqBuildUpdate _req_build_update;
    private CmdRspBuildUpdate _rsp_build_update;
    private CmdReqBuildCancel _req_build_cancel;
    private CmdRspBuildCancel _rsp_build_cancel;
    private CmdReqBuildMove _req_build_move;
    private CmdRspBuildMove _rsp_build_move;
    private CmdReqProgressSpeed _req_progress_speed;
    private CmdRspProgressSpeed _rsp_progress_speed;
    private CmdReqUseItem _req_use_item;
    private CmdRspUseItem _rsp_use_item;
    private CmdReqGetBuildingList _req_get_building_list;
    private CmdRspGetBuildingList _rsp_get_building_list;
    private CmdReqTraining _req_training;
    private CmdRspTraining _rsp_training;
    private CmdReqSoldierDismiss _req_soldier_dissmiss;
    private CmdRspSoldierDismiss _rsp_soldier_dissmiss;
    private CmdReqArmy _req_army;
    private CmdRspArmy _rsp_army;
    private CmdReqRepair _req_repair;
    private CmdRspRepair _rsp_repair;
    private CmdReqHurtDismiss _req_hurt_dismiss;
    private CmdRspHurtDismiss _rsp_hurt_dismiss;
    private CmdReqHipital _req_hipital;
    private CmdRspHipital _rsp_hipital;
    private CmdReqReseach _req_reseach;
    private CmdRspReseach _rsp_reseach;
    private CmdReqReseachInfo _req_reseach_info;
    private CmdRspReseachInfo _rsp_reseach_info;
    private CmdReqGetHeroHistory _req_get_herohistory;
    private CmdRspGetHeroHistory _rsp_get_herohistory;
    private CmdReqGetAward _req_get_award;
    private CmdRspGetAward _rsp_get_award;
    private CmdReqMission _req_mission;
    private CmdRspMission _rsp_mission;
    private CmdReqMissionBegin _req_mission_begin;
    private CmdRspMissionBegin _rsp_mission_begin;
    private CmdReqMissionGift _req_mission_gift;
    private CmdRspMissionGift _rsp_mission_gift;
    private CmdReqMissionRefresh _req_mission_refresh;
    private CmdRspMissionRefresh _rsp_mission_refresh;
    private CmdReqDefenceBuild _req_defence_build;
    private CmdRspDefenceBuild _rsp_defence_build;
    private CmdReqDefenceDismiss _req_defence_dismiss;
    private CmdRspDefenceDismiss _rsp_defence_dismiss;
    private CmdReqDefenceInfo _req_defence_info;
    private CmdRspDefenceInfo _rsp_defence_info;
    private CmdReqChangeCityName _req_change_city_name;
    private CmdRspChangeCityName _rsp_change_city_name;
    private CmdReqCreateUnion _req_create_union;
    private CmdRspCreateUnion _rsp_create_union;
    private CmdReqJoinUnion _req_join_union;
    private CmdRspNoticeJoin _rsp_notice_join;
    private CmdReqInviteUnion _req_invite_union;
    private CmdRspNoticeInvite _rsp_notice_invite;
    private CmdReqRefuseInvite _req_refuse_invite;
    private CmdRspNoticeRefuseInvite _rsp_notice_refuse_invite;
    private CmdReqRefuseJoin _req_refuse_join;
    private CmdRspNoticeRefuseJoin _rsp_notice_refuse_join;
    private CmdReqAgreeInvite _req_agree_invite;
    private CmdRspUnionMemberChange _rsp_union_member_change;
    private CmdReqSearchUnion _req_search_union;
    private CmdRspSearchUnion _rsp_search_union;
    private CmdReqCheckName _req_check_name;
    private CmdRspCheckName _rsp_check_name;
    private CmdReqQuitUnion _req_quit_union;
    private CmdRspQuitUnion _rsp_quit_union;
    private CmdReqKickMember _req_kick_member;
    private CmdReqCancelUnion _req_cancel_union;
    private CmdReqUnionArmyHelp _req_union_army_help;
    private CmdRspUnionHelpArmyChange _rsp_union_help_army_change;
    private CmdReqUnionNeedSpeed _req_union_need_speed;
    private CmdRspUnionSpeedListChange _rsp_union_speed_list_change;
    private CmdReqUnionSpeed _req_union_speed;
    private CmdReqRefuseSpeak _req_refuse_speak;
    private CmdRspRefuseSpeak _rsp_refuse_speak;
    private CmdReqUnionSendGift _req_union_send_gift;
    private CmdRspUnionSendGift _rsp_union_send_gift;
    private CmdReqUnionChangeLevel _req_union_change_level;
    private CmdReqUnionFightBegin _req_union_fight_begin;
    private CmdRspNoticeUnionFight _rsp_notice_union_fight;
    private CmdReqUnionAttack _req_union_attack;
    private CmdReqUnionFightCancel _req_union_fight_cancel;
    private CmdReqUnionFightPosAdd _req_union_fight_pos_add;
    private CmdReqChangeLeader _req_change_leader;
    private CmdRspChangeLeader _rsp_change_leader;
    /// <summary>
    /// Both extension-info fields are ordinary optional sub-messages, like the payloads above, and
    /// sit on the two highest tags, 113 and 114.
    /// </summary>
    private CsExtInfo _ext_info;
    private CsExtInfo1 _ext_info1;
    /// <summary>
    /// Holds any fields read from the stream whose tag number has no ProtoMember in this class.
    /// Keeping them here means a message decoded and then re-encoded still carries that data. The
    /// field stays null until protobuf-net first needs to store something.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// protobuf-net calls this through the IExtensible interface. With createIfMissing true,
    /// Extensible.GetExtensionObject allocates the store into extensionObject by reference. With
    /// false and nothing stored yet, it hands back no store, so reads do not allocate.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// Tag 1. IsRequired means protobuf-net writes id even when it is 0, unlike the optional
    /// members below. TwosComplement encodes it as a plain varint: 5 takes one byte, but any
    /// negative value is sign-extended to 64 bits and takes ten bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Tag 2, required, so it is written even when it holds the enum's zero value. The enum goes
    /// out as a varint of its numeric value. Nothing in this class links a cmd value to which
    /// payload property is set, so the sender must keep the two consistent and the receiver must
    /// choose the payload from them.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name="cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public CmdID cmd
    {
      get { return _cmd; }
      set { _cmd = value; }
    }
    /// <summary>
    /// Tag 3. Because DefaultValue is 0 and the member is optional, protobuf-net omits result when
    /// it equals 0. A reader receiving no tag 3 also leaves the field at 0. As a result, an
    /// explicit 0 and an absent result cannot be told apart after decoding.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Tag 4. DataFormat.Default on a sub-message type makes protobuf-net write it as a
    /// length-delimited embedded message whose contents follow CmdReqMapInfo's own contract.
    /// DefaultValue(null) matches the field's initial null, so an unassigned payload produces no
    /// bytes.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name="req_mapinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqMapInfo req_mapinfo
    {
      get { return _req_mapinfo; }
      set { _req_mapinfo = value; }
    }
    /// <summary>
    /// Tag 5. A request and its response sit on adjacent tags, here 4 and 5. The pairing is only a
    /// numbering convention: assigning rsp_mapinfo neither requires nor clears req_mapinfo, and
    /// both are written if both are set.
    /// </summary>
    [ProtoMember(5, IsRequired = false, Name="rsp_mapinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspMapInfo rsp_mapinfo
    {
      get { return _rsp_mapinfo; }
      set { _rsp_mapinfo = value; }
    }
    /// <summary>
    /// Tags 6 and 7 hold the move pair. Each sub-message property is independent, so decoding a
    /// stream that carries tag 6 fills only this property and leaves rsp_move at whatever value it
    /// already had on a freshly created instance, which is null.
    /// </summary>
    [ProtoMember(6, IsRequired = false, Name="req_move", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqMove req_move
    {
      get { return _req_move; }
      set { _req_move = value; }
    }
    [ProtoMember(7, IsRequired = false, Name="rsp_move", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspMove rsp_move
    {
      get { return _rsp_move; }
      set { _rsp_move = value; }
    }
    /// <summary>
    /// Tags 8 and 9 are the last request/response pair before the numbering jumps to 12.
    /// </summary>
    [ProtoMember(8, IsRequired = false, Name="req_armyaction", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqArmyAction req_armyaction
    {
      get { return _req_armyaction; }
      set { _req_armyaction = value; }
    }
    [ProtoMember(9, IsRequired = false, Name="rsp_armyaction", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspArmyAction rsp_armyaction
    {
      get { return _rsp_armyaction; }
      set { _rsp_armyaction = value; }
    }
    /// <summary>
    /// No property carries tag 10 or 11. Values arriving under those numbers are not assigned to
    /// any property; they are kept in the extension object. Tags 12 and 13 then resume the
    /// request/response pairing.
    /// </summary>
    [ProtoMember(12, IsRequired = false, Name="req_speed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqSpeed req_speed
    {
      get { return _req_speed; }
      set { _req_speed = value; }
    }
    [ProtoMember(13, IsRequired = false, Name="rsp_speed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspSpeed rsp_speed
    {
      get { return _rsp_speed; }
      set { _rsp_speed = value; }
    }
    /// <summary>
    /// Tag 14. A uint with TwosComplement is written as an unsigned varint, seven bits per byte.
    /// For example, 300 becomes the two bytes 0xAC 0x02, while any value below 128 takes one byte.
    /// With DefaultValue 0, a zero svrtime is not sent, and a reader that sees no tag 14 leaves 0.
    /// </summary>
    [ProtoMember(14, IsRequired = false, Name="svrtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint svrtime
    {
      get { return _svrtime; }
      set { _svrtime = value; }
    }
    /// <summary>
    /// Tag 15 is a response with no request property beside it. It is also the highest tag whose
    /// field key fits in one byte: (15 &lt;&lt; 3) | 2 = 122, which is below 128.
    /// </summary>
    [ProtoMember(15, IsRequired = false, Name="rsp_armyinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspArmyInfo rsp_armyinfo
    {
      get { return _rsp_armyinfo; }
      set { _rsp_armyinfo = value; }
    }
    /// <summary>
    /// Tag 16 is a request with no response partner. From here on, every field key needs two bytes,
    /// because (16 &lt;&lt; 3) | 2 = 130 is at least 128, so each set member above this point costs
    /// one extra byte of overhead.
    /// </summary>
    [ProtoMember(16, IsRequired = false, Name="req_back", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqBack req_back
    {
      get { return _req_back; }
      set { _req_back = value; }
    }
    /// <summary>
    /// Tags 17 and 18 carry the login request and response pair.
    /// </summary>
    [ProtoMember(17, IsRequired = false, Name="req_login", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqLogin req_login
    {
      get { return _req_login; }
      set { _req_login = value; }
    }
    [ProtoMember(18, IsRequired = false, Name="rsp_login", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspLogin rsp_login
    {
      get { return _rsp_login; }
      set { _rsp_login = value; }
    }
    /// <summary>
    /// Tag 19 is a response that stands alone, with no request property on either neighbouring tag.
    /// </summary>
    [ProtoMember(19, IsRequired = false, Name="rsp_armyreturn", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspArmyReturn rsp_armyreturn
    {
      get { return _rsp_armyreturn; }
      set { _rsp_armyreturn = value; }
    }
    /// <summary>
    /// Tags 20 and 21 pair the bigmap request and response.
    /// </summary>
    [ProtoMember(20, IsRequired = false, Name="req_bigmap", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqBigMap req_bigmap
    {
      get { return _req_bigmap; }
      set { _req_bigmap = value; }
    }
    [ProtoMember(21, IsRequired = false, Name="rsp_bigmap", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspBigMap rsp_bigmap
    {
      get { return _rsp_bigmap; }
      set { _rsp_bigmap = value; }
    }
    /// <summary>
    /// Tags 22 and 23 are two consecutive response-only properties; neither has a request property
    /// of its own.
    /// </summary>
    [ProtoMember(22, IsRequired = false, Name="rsp_fight", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspFight rsp_fight
    {
      get { return _rsp_fight; }
      set { _rsp_fight = value; }
    }
    [ProtoMember(23, IsRequired = false, Name="rsp_city_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspCityChange rsp_city_change
    {
      get { return _rsp_city_change; }
      set { _rsp_city_change = value; }
    }
    /// <summary>
    /// From tag 24 through tag 93, even tags hold requests and odd tags hold responses, each pair
    /// sharing an operation name. A maintainer adding to this range must keep unique numbers; the
    /// parity pattern is not enforced anywhere.
    /// </summary>
    [ProtoMember(24, IsRequired = false, Name="req_buyitem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqBuyItem req_buyitem
    {
      get { return _req_buyitem; }
      set { _req_buyitem = value; }
    }
    [ProtoMember(25, IsRequired = false, Name="rsp_buyitem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspBuyItem rsp_buyitem
    {
      get { return _rsp_buyitem; }
      set { _rsp_buyitem = value; }
    }
    [ProtoMember(26, IsRequired = false, Name="req_build", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqBuild req_build
    {
      get { return _req_build; }
      set { _req_build = value; }
    }
    [ProtoMember(27, IsRequired = false, Name="rsp_build", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspBuild rsp_build
    {
      get { return _rsp_build; }
      set { _rsp_build = value; }
    }
    [ProtoMember(28, IsRequired = false, Name="req_build_update", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqBuildUpdate req_build_update
    {
      get { return _req_build_update; }
      set { _req_build_update = value; }
    }
    [ProtoMember(29, IsRequired = false, Name="rsp_build_update", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspBuildUpdate rsp_build_update
    {
      get { return _rsp_build_update; }
      set { _rsp_build_update = value; }
    }
    [ProtoMember(30, IsRequired = false, Name="req_build_cancel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqBuildCancel req_build_cancel
    {
      get { return _req_build_cancel; }
      set { _req_build_cancel = value; }
    }
    [ProtoMember(31, IsRequired = false, Name="rsp_build_cancel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspBuildCancel rsp_build_cancel
    {
      get { return _rsp_build_cancel; }
      set { _rsp_build_cancel = value; }
    }
    [ProtoMember(32, IsRequired = false, Name="req_build_move", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqBuildMove req_build_move
    {
      get { return _req_build_move; }
      set { _req_build_move = value; }
    }
    [ProtoMember(33, IsRequired = false, Name="rsp_build_move", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspBuildMove rsp_build_move
    {
      get { return _rsp_build_move; }
      set { _rsp_build_move = value; }
    }
    /// <summary>
    /// Tags 34 and 35 are separate from the speed pair at 12 and 13. A sender that sets req_speed
    /// and req_progress_speed together gets both written in one envelope.
    /// </summary>
    [ProtoMember(34, IsRequired = false, Name="req_progress_speed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqProgressSpeed req_progress_speed
    {
      get { return _req_progress_speed; }
      set { _req_progress_speed = value; }
    }
    [ProtoMember(35, IsRequired = false, Name="rsp_progress_speed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspProgressSpeed rsp_progress_speed
    {
      get { return _rsp_progress_speed; }
      set { _rsp_progress_speed = value; }
    }
    [ProtoMember(36, IsRequired = false, Name="req_use_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqUseItem req_use_item
    {
      get { return _req_use_item; }
      set { _req_use_item = value; }
    }
    [ProtoMember(37, IsRequired = false, Name="rsp_use_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspUseItem rsp_use_item
    {
      get { return _rsp_use_item; }
      set { _rsp_use_item = value; }
    }
    [ProtoMember(38, IsRequired = false, Name="req_get_building_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqGetBuildingList req_get_building_list
    {
      get { return _req_get_building_list; }
      set { _req_get_building_list = value; }
    }
    [ProtoMember(39, IsRequired = false, Name="rsp_get_building_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspGetBuildingList rsp_get_building_list
    {
      get { return _rsp_get_building_list; }
      set { _rsp_get_building_list = value; }
    }
    [ProtoMember(40, IsRequired = false, Name="req_training", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqTraining req_training
    {
      get { return _req_training; }
      set { _req_training = value; }
    }
    [ProtoMember(41, IsRequired = false, Name="rsp_training", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspTraining rsp_training
    {
      get { return _rsp_training; }
      set { _rsp_training = value; }
    }
    /// <summary>
    /// Only the number 42 is written to the binary stream; the Name string is not. So the spelling
    /// in the property and Name, compared with the type name CmdReqSoldierDismiss, affects no
    /// decoding, and changing the spelling alone would not break peers.
    /// </summary>
    [ProtoMember(42, IsRequired = false, Name="req_soldier_dissmiss", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqSoldierDismiss req_soldier_dissmiss
    {
      get { return _req_soldier_dissmiss; }
      set { _req_soldier_dissmiss = value; }
    }
    [ProtoMember(43, IsRequired = false, Name="rsp_soldier_dissmiss", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspSoldierDismiss rsp_soldier_dissmiss
    {
      get { return _rsp_soldier_dissmiss; }
      set { _rsp_soldier_dissmiss = value; }
    }
    [ProtoMember(44, IsRequired = false, Name="req_army", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqArmy req_army
    {
      get { return _req_army; }
      set { _req_army = value; }
    }
    [ProtoMember(45, IsRequired = false, Name="rsp_army", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspArmy rsp_army
    {
      get { return _rsp_army; }
      set { _rsp_army = value; }
    }
    [ProtoMember(46, IsRequired = false, Name="req_repair", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqRepair req_repair
    {
      get { return _req_repair; }
      set { _req_repair = value; }
    }
    [ProtoMember(47, IsRequired = false, Name="rsp_repair", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspRepair rsp_repair
    {
      get { return _rsp_repair; }
      set { _rsp_repair = value; }
    }
    [ProtoMember(48, IsRequired = false, Name="req_hurt_dismiss", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqHurtDismiss req_hurt_dismiss
    {
      get { return _req_hurt_dismiss; }
      set { _req_hurt_dismiss = value; }
    }
    [ProtoMember(49, IsRequired = false, Name="rsp_hurt_dismiss", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspHurtDismiss rsp_hurt_dismiss
    {
      get { return _rsp_hurt_dismiss; }
      set { _rsp_hurt_dismiss = value; }
    }
    [ProtoMember(50, IsRequired = false, Name="req_hipital", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqHipital req_hipital
    {
      get { return _req_hipital; }
      set { _req_hipital = value; }
    }
    [ProtoMember(51, IsRequired = false, Name="rsp_hipital", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspHipital rsp_hipital
    {
      get { return _rsp_hipital; }
      set { _rsp_hipital = value; }
    }
    [ProtoMember(52, IsRequired = false, Name="req_reseach", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqReseach req_reseach
    {
      get { return _req_reseach; }
      set { _req_reseach = value; }
    }
    [ProtoMember(53, IsRequired = false, Name="rsp_reseach", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspReseach rsp_reseach
    {
      get { return _rsp_reseach; }
      set { _rsp_reseach = value; }
    }
    [ProtoMember(54, IsRequired = false, Name="req_reseach_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqReseachInfo req_reseach_info
    {
      get { return _req_reseach_info; }
      set { _req_reseach_info = value; }
    }
    [ProtoMember(55, IsRequired = false, Name="rsp_reseach_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspReseachInfo rsp_reseach_info
    {
      get { return _rsp_reseach_info; }
      set { _rsp_reseach_info = value; }
    }
    /// <summary>
    /// Tags 56 and 57 continue the even-request, odd-response layout.
    /// </summary>
    [ProtoMember(56, IsRequired = false, Name="req_get_herohistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqGetHeroHistory req_get_herohistory
    {
      get { return _req_get_herohistory; }
      set { _req_get_herohistory = value; }
    }
    [ProtoMember(57, IsRequired = false, Name="rsp_get_herohistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspGetHeroHistory rsp_get_herohistory
    {
      get { return _rsp_get_herohistory; }
      set { _rsp_get_herohistory = value; }
    }
    [ProtoMember(58, IsRequired = false, Name="req_get_award", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqGetAward req_get_award
    {
      get { return _req_get_award; }
      set { _req_get_award = value; }
    }
    [ProtoMember(59, IsRequired = false, Name="rsp_get_award", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspGetAward rsp_get_award
    {
      get { return _rsp_get_award; }
      set { _rsp_get_award = value; }
    }
    /// <summary>
    /// Tags 60 through 67 hold four request/response pairs whose names start with mission. Each
    /// pair is still an independent optional property, so several of them can be present in one
    /// envelope.
    /// </summary>
    [ProtoMember(60, IsRequired = false, Name="req_mission", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqMission req_mission
    {
      get { return _req_mission; }
      set { _req_mission = value; }
    }
    [ProtoMember(61, IsRequired = false, Name="rsp_mission", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspMission rsp_mission
    {
      get { return _rsp_mission; }
      set { _rsp_mission = value; }
    }
    [ProtoMember(62, IsRequired = false, Name="req_mission_begin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqMissionBegin req_mission_begin
    {
      get { return _req_mission_begin; }
      set { _req_mission_begin = value; }
    }
    [ProtoMember(63, IsRequired = false, Name="rsp_mission_begin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspMissionBegin rsp_mission_begin
    {
      get { return _rsp_mission_begin; }
      set { _rsp_mission_begin = value; }
    }
    [ProtoMember(64, IsRequired = false, Name="req_mission_gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqMissionGift req_mission_gift
    {
      get { return _req_mission_gift; }
      set { _req_mission_gift = value; }
    }
    [ProtoMember(65, IsRequired = false, Name="rsp_mission_gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspMissionGift rsp_mission_gift
    {
      get { return _rsp_mission_gift; }
      set { _rsp_mission_gift = value; }
    }
    [ProtoMember(66, IsRequired = false, Name="req_mission_refresh", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqMissionRefresh req_mission_refresh
    {
      get { return _req_mission_refresh; }
      set { _req_mission_refresh = value; }
    }
    [ProtoMember(67, IsRequired = false, Name="rsp_mission_refresh", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspMissionRefresh rsp_mission_refresh
    {
      get { return _rsp_mission_refresh; }
      set { _rsp_mission_refresh = value; }
    }
    /// <summary>
    /// Tags 68 through 73 hold three request/response pairs whose names start with defence, in the
    /// same even/odd layout.
    /// </summary>
    [ProtoMember(68, IsRequired = false, Name="req_defence_build", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqDefenceBuild req_defence_build
    {
      get { return _req_defence_build; }
      set { _req_defence_build = value; }
    }
    [ProtoMember(69, IsRequired = false, Name="rsp_defence_build", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspDefenceBuild rsp_defence_build
    {
      get { return _rsp_defence_build; }
      set { _rsp_defence_build = value; }
    }
    [ProtoMember(70, IsRequired = false, Name="req_defence_dismiss", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqDefenceDismiss req_defence_dismiss
    {
      get { return _req_defence_dismiss; }
      set { _req_defence_dismiss = value; }
    }
    [ProtoMember(71, IsRequired = false, Name="rsp_defence_dismiss", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspDefenceDismiss rsp_defence_dismiss
    {
      get { return _rsp_defence_dismiss; }
      set { _rsp_defence_dismiss = value; }
    }
    [ProtoMember(72, IsRequired = false, Name="req_defence_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqDefenceInfo req_defence_info
    {
      get { return _req_defence_info; }
      set { _req_defence_info = value; }
    }
    [ProtoMember(73, IsRequired = false, Name="rsp_defence_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspDefenceInfo rsp_defence_info
    {
      get { return _rsp_defence_info; }
      set { _rsp_defence_info = value; }
    }
    [ProtoMember(74, IsRequired = false, Name="req_change_city_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqChangeCityName req_change_city_name
    {
      get { return _req_change_city_name; }
      set { _req_change_city_name = value; }
    }
    [ProtoMember(75, IsRequired = false, Name="rsp_change_city_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspChangeCityName rsp_change_city_name
    {
      get { return _rsp_change_city_name; }
      set { _rsp_change_city_name = value; }
    }
    /// <summary>
    /// Tag 76 starts the block of properties whose names mention union, running up to tag 110.
    /// </summary>
    [ProtoMember(76, IsRequired = false, Name="req_create_union", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqCreateUnion req_create_union
    {
      get { return _req_create_union; }
      set { _req_create_union = value; }
    }
    [ProtoMember(77, IsRequired = false, Name="rsp_create_union", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspCreateUnion rsp_create_union
    {
      get { return _rsp_create_union; }
      set { _rsp_create_union = value; }
    }
    /// <summary>
    /// Tag 78's request sits beside tag 79, whose type is CmdRspNoticeJoin rather than a response
    /// named after the join request. Pairing in this block is therefore by tag position, not by
    /// matching type names.
    /// </summary>
    [ProtoMember(78, IsRequired = false, Name="req_join_union", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqJoinUnion req_join_union
    {
      get { return _req_join_union; }
      set { _req_join_union = value; }
    }
    [ProtoMember(79, IsRequired = false, Name="rsp_notice_join", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspNoticeJoin rsp_notice_join
    {
      get { return _rsp_notice_join; }
      set { _rsp_notice_join = value; }
    }
    [ProtoMember(80, IsRequired = false, Name="req_invite_union", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqInviteUnion req_invite_union
    {
      get { return _req_invite_union; }
      set { _req_invite_union = value; }
    }
    [ProtoMember(81, IsRequired = false, Name="rsp_notice_invite", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspNoticeInvite rsp_notice_invite
    {
      get { return _rsp_notice_invite; }
      set { _rsp_notice_invite = value; }
    }
    [ProtoMember(82, IsRequired = false, Name="req_refuse_invite", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqRefuseInvite req_refuse_invite
    {
      get { return _req_refuse_invite; }
      set { _req_refuse_invite = value; }
    }
    [ProtoMember(83, IsRequired = false, Name="rsp_notice_refuse_invite", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspNoticeRefuseInvite rsp_notice_refuse_invite
    {
      get { return _rsp_notice_refuse_invite; }
      set { _rsp_notice_refuse_invite = value; }
    }
    [ProtoMember(84, IsRequired = false, Name="req_refuse_join", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqRefuseJoin req_refuse_join
    {
      get { return _req_refuse_join; }
      set { _req_refuse_join = value; }
    }
    [ProtoMember(85, IsRequired = false, Name="rsp_notice_refuse_join", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspNoticeRefuseJoin rsp_notice_refuse_join
    {
      get { return _rsp_notice_refuse_join; }
      set { _rsp_notice_refuse_join = value; }
    }
    /// <summary>
    /// Tag 86 is again followed by a response type named for a different action,
    /// CmdRspUnionMemberChange at tag 87. This is the last pair that still follows the even/odd
    /// layout.
    /// </summary>
    [ProtoMember(86, IsRequired = false, Name="req_agree_invite", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqAgreeInvite req_agree_invite
    {
      get { return _req_agree_invite; }
      set { _req_agree_invite = value; }
    }
    [ProtoMember(87, IsRequired = false, Name="rsp_union_member_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspUnionMemberChange rsp_union_member_change
    {
      get { return _rsp_union_member_change; }
      set { _rsp_union_member_change = value; }
    }
    [ProtoMember(88, IsRequired = false, Name="req_search_union", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqSearchUnion req_search_union
    {
      get { return _req_search_union; }
      set { _req_search_union = value; }
    }
    [ProtoMember(89, IsRequired = false, Name="rsp_search_union", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspSearchUnion rsp_search_union
    {
      get { return _rsp_search_union; }
      set { _rsp_search_union = value; }
    }
    [ProtoMember(90, IsRequired = false, Name="req_check_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqCheckName req_check_name
    {
      get { return _req_check_name; }
      set { _req_check_name = value; }
    }
    [ProtoMember(91, IsRequired = false, Name="rsp_check_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspCheckName rsp_check_name
    {
      get { return _rsp_check_name; }
      set { _rsp_check_name = value; }
    }
    [ProtoMember(92, IsRequired = false, Name="req_quit_union", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqQuitUnion req_quit_union
    {
      get { return _req_quit_union; }
      set { _req_quit_union = value; }
    }
    [ProtoMember(93, IsRequired = false, Name="rsp_quit_union", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspQuitUnion rsp_quit_union
    {
      get { return _rsp_quit_union; }
      set { _rsp_quit_union = value; }
    }
    /// <summary>
    /// Starting at tag 94, the even/odd layout no longer holds: tags 94 and 95 are both requests,
    /// and later requests and responses appear at either parity. Do not infer whether a tag is a
    /// request or a response from its number past tag 93.
    /// </summary>
    [ProtoMember(94, IsRequired = false, Name="req_kick_member", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqKickMember req_kick_member
    {
      get { return _req_kick_member; }
      set { _req_kick_member = value; }
    }
    /// <summary>
    /// Tag 95 is a request with no response property anywhere in this class.
    /// </summary>
    [ProtoMember(95, IsRequired = false, Name="req_cancel_union", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqCancelUnion req_cancel_union
    {
      get { return _req_cancel_union; }
      set { _req_cancel_union = value; }
    }
    [ProtoMember(96, IsRequired = false, Name="req_union_army_help", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqUnionArmyHelp req_union_army_help
    {
      get { return _req_union_army_help; }
      set { _req_union_army_help = value; }
    }
    [ProtoMember(97, IsRequired = false, Name="rsp_union_help_army_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspUnionHelpArmyChange rsp_union_help_army_change
    {
      get { return _rsp_union_help_army_change; }
      set { _rsp_union_help_army_change = value; }
    }
    [ProtoMember(98, IsRequired = false, Name="req_union_need_speed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqUnionNeedSpeed req_union_need_speed
    {
      get { return _req_union_need_speed; }
      set { _req_union_need_speed = value; }
    }
    [ProtoMember(99, IsRequired = false, Name="rsp_union_speed_list_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspUnionSpeedListChange rsp_union_speed_list_change
    {
      get { return _rsp_union_speed_list_change; }
      set { _rsp_union_speed_list_change = value; }
    }
    /// <summary>
    /// Tag 100 is a request with no response partner. Its key, (100 &lt;&lt; 3) | 2 = 802, still
    /// fits in two bytes, as does every tag up to 2047.
    /// </summary>
    [ProtoMember(100, IsRequired = false, Name="req_union_speed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqUnionSpeed req_union_speed
    {
      get { return _req_union_speed; }
      set { _req_union_speed = value; }
    }
    /// <summary>
    /// Tags 101 and 102 form a request/response pair again, but now with the request on an odd tag.
    /// </summary>
    [ProtoMember(101, IsRequired = false, Name="req_refuse_speak", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqRefuseSpeak req_refuse_speak
    {
      get { return _req_refuse_speak; }
      set { _req_refuse_speak = value; }
    }
    [ProtoMember(102, IsRequired = false, Name="rsp_refuse_speak", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspRefuseSpeak rsp_refuse_speak
    {
      get { return _rsp_refuse_speak; }
      set { _rsp_refuse_speak = value; }
    }
    [ProtoMember(103, IsRequired = false, Name="req_union_send_gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqUnionSendGift req_union_send_gift
    {
      get { return _req_union_send_gift; }
      set { _req_union_send_gift = value; }
    }
    [ProtoMember(104, IsRequired = false, Name="rsp_union_send_gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspUnionSendGift rsp_union_send_gift
    {
      get { return _rsp_union_send_gift; }
      set { _rsp_union_send_gift = value; }
    }
    /// <summary>
    /// Tag 105 is a standalone request; the next property begins the fight-related requests.
    /// </summary>
    [ProtoMember(105, IsRequired = false, Name="req_union_change_level", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqUnionChangeLevel req_union_change_level
    {
      get { return _req_union_change_level; }
      set { _req_union_change_level = value; }
    }
    /// <summary>
    /// Tags 106, 108, 109 and 110 are requests with no response properties. Tag 107 sits among them
    /// and carries CmdRspNoticeUnionFight.
    /// </summary>
    [ProtoMember(106, IsRequired = false, Name="req_union_fight_begin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqUnionFightBegin req_union_fight_begin
    {
      get { return _req_union_fight_begin; }
      set { _req_union_fight_begin = value; }
    }
    [ProtoMember(107, IsRequired = false, Name="rsp_notice_union_fight", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspNoticeUnionFight rsp_notice_union_fight
    {
      get { return _rsp_notice_union_fight; }
      set { _rsp_notice_union_fight = value; }
    }
    [ProtoMember(108, IsRequired = false, Name="req_union_attack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqUnionAttack req_union_attack
    {
      get { return _req_union_attack; }
      set { _req_union_attack = value; }
    }
    [ProtoMember(109, IsRequired = false, Name="req_union_fight_cancel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqUnionFightCancel req_union_fight_cancel
    {
      get { return _req_union_fight_cancel; }
      set { _req_union_fight_cancel = value; }
    }
    [ProtoMember(110, IsRequired = false, Name="req_union_fight_pos_add", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqUnionFightPosAdd req_union_fight_pos_add
    {
      get { return _req_union_fight_pos_add; }
      set { _req_union_fight_pos_add = value; }
    }
    /// <summary>
    /// Tags 111 and 112 pair the change-leader request and response, with the request on the odd
    /// tag.
    /// </summary>
    [ProtoMember(111, IsRequired = false, Name="req_change_leader", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdReqChangeLeader req_change_leader
    {
      get { return _req_change_leader; }
      set { _req_change_leader = value; }
    }
    [ProtoMember(112, IsRequired = false, Name="rsp_change_leader", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CmdRspChangeLeader rsp_change_leader
    {
      get { return _rsp_change_leader; }
      set { _rsp_change_leader = value; }
    }
    /// <summary>
    /// Tag 113 is optional and null by default. It is written only when assigned, independently of
    /// cmd or of any payload.
    /// </summary>
    [ProtoMember(113, IsRequired = false, Name="ext_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CsExtInfo ext_info
    {
      get { return _ext_info; }
      set { _ext_info = value; }
    }
    /// <summary>
    /// Tag 114 is the highest tag this class assigns. A new member needs a number that no
    /// ProtoMember here already uses, so that older peers see it as an unknown field instead of
    /// misreading it.
    /// </summary>
    [ProtoMember(114, IsRequired = false, Name="ext_info1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CsExtInfo1 ext_info1
    {
      get { return _ext_info1; }
      set { _ext_info1 = value; }
    }
  }
  
}

/*
 * Defines a protobuf-net message that bundles 114 optional nested-message slots keyed by tags 1
 * through 114. Each slot holds a request (req_) or response/notice (rsp_) payload type. When
 * protobuf-net serializes an instance, it writes each non-null slot as a length-prefixed nested
 * message under its tag. On read, only the slots whose tags appear in the payload come back
 * non-null. The properties hold no logic, and their backing fields are the only state apart from
 * extensionObject, which protobuf-net reaches through the IExtensible implementation at the end to
 * keep fields this contract does not declare.
 */
namespace data
{
  /// <summary>
  /// Serializable only marks the type for .NET runtime serialization and plays no part in the
  /// protobuf path. ProtoContract makes protobuf-net build a model from the ProtoMember attributes
  /// below, and its Name sets the message name used when a schema is exported. That name never
  /// appears in binary payloads, so renaming it leaves encoded bytes unchanged.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CsExtInfo1")]
  public class CsExtInfo1 : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Each backing field below holds one slot and starts null, and null is what marks a slot as
    /// absent: protobuf-net skips it on write, and on read it is filled only if its tag is in the
    /// payload. The fields carry no other state, so a reused instance keeps sending whatever slots
    /// were set earlier until the caller sets them back to null.
    /// </summary>
    private data.CmdRspRadarInfoChange _rsp_radar_info_change;
    private data.CmdReqRadarDesc _req_radar_desc;
    private data.CmdRspRadarDesc _rsp_radar_desc;
    private data.CmdRspHeroEnergyChange _rsp_hero_energy_change;
    private data.CmdReqHeroSkillClear _req_hero_skill_clear;
    private data.CmdRspHeroSkillClear _rsp_hero_skill_clear;
    private data.CmdReqGetReplyComment _req_get_reply_comment;
    private data.CmdRspGetReplyComment _rsp_get_reply_comment;
    private data.CmdRspNoticeMissionComplete _rsp_notice_mission_complete;
    private data.CmdReqAddVipPoints _req_add_vip_points;
    private data.CmdRspAddVipPoints _rsp_add_vip_points;
    private data.CmdReqVipOn _req_vip_on;
    private data.CmdRspVipOn _rsp_vip_on;
    private data.CmdReqGetVipInfo _req_get_vip_info;
    private data.CmdRspGetVipInfo _rsp_get_vip_info;
    private data.CmdReqGM _req_gm;
    private data.CmdRspGM _rsp_gm;
    private data.CmdReqGetGmInfo _req_get_gm_info;
    private data.CmdRspGetGmInfo _rsp_get_gm_info;
    private data.CmdReqAddBuff _req_add_buff;
    private data.CmdRspAddBuff _rsp_add_buff;
    private data.CmdRspNoticeBuffChange _rsp_notice_buff_change;
    private data.CmdReqBuildingStop _req_building_stop;
    private data.CmdRspBuildingStop _rsp_building_stop;
    private data.CmdReqProgressStop _req_progress_stop;
    private data.CmdRspProgressStop _rsp_progress_stop;
    private data.CmdReqUpdateDeviceID _req_update_deviceid;
    private data.CmdRspUpdateDeviceID _rsp_update_deviceid;
    private data.CmdReqGetEventInfo _req_get_event_info;
    private data.CmdRspGetEventInfo _rsp_get_event_info;
    private data.CmdReqGetEventList _req_get_event_list;
    private data.CmdRspGetEventList _rsp_get_event_list;
    private data.CmdReqFightTryRelease _req_fight_try_release;
    private data.CmdReqHeroPrisonReturn _req_hero_prison_return;
    private data.CmdRspHeroStatusChange _rsp_hero_status_change;
    private data.CmdReqRegist _req_regist;
    private data.CmdRspRegist _rsp_regist;
    private data.CmdReqChangeAccoutInfo _req_change_accout_info;
    private data.CmdRspChangeAccoutInfo _rsp_change_accout_info;
    private data.CmdReqCheckLogin _req_check_login;
    private data.CmdRspCheckLogin _rsp_check_login;
    private data.CmdReqMailSysInsert _req_mail_sys_insert;
    private data.CmdRspAwardRsp _rsp_award_rsp;
    private data.CmdRspNoticeEventPoints _rsp_notice_event_points;
    private data.CmdReqHelpArmyChange _req_help_army_change;
    private data.CmdReqGetBuyResult _req_get_buy_result;
    private data.CmdRspGetBuyResult _rsp_get_buy_result;
    private data.CmdReqCreatTradeSeq _req_create_trade_seq;
    private data.CmdRspCreatTradeSeq _rsp_create_trade_seq;
    private data.CmdReqCashStore _req_cash_store;
    private data.CmdRspCashStore _rsp_cash_store;
    private data.CmdReqGetBankInfo _req_get_bank_info;
    private data.CmdRspGetBankInfo _rsp_get_bank_info;
    private data.CmdReqForceQuitUnion _req_force_quit_union;
    private data.CmdReqBeSendUnionMail _req_be_send_union_mail;
    private data.CmdReqUnionAddScore _req_union_add_score;
    private data.CmdRspNoticeUnionScoreChange _rsp_notice_union_score_change;
    private data.CmdReqChangeUserName _req_change_user_name;
    private data.CmdRspChangeUserName _rsp_change_user_name;
    private data.CmdReqChangeUserPic _req_change_user_pic;
    private data.CmdRspChangeUserPic _rsp_change_user_pic;
    private data.CmdRspMonsterAwardInfo _rsp_monster_award_info;
    private data.CmdReqSpecialRank _req_special_rank;
    private data.CmdRspSpecialRank _rsp_special_rank;
    private data.CmdNoticeEquitTimeOut _rsp_notice_equit_timeout;
    private data.CmdReqAskHelpArmyBack _req_ask_help_army_back;
    private data.CmdRspAskHelpArmyBack _rsp_ask_help_army_back;
    private data.CmdRspHelpArmyBack _rsp_help_army_back;
    private data.CmdReqGetUnionList _req_get_union_list;
    private data.CmdRspGetUnionList _rsp_get_union_list;
    private data.CmdReqSourceArmyBack _req_source_army_back;
    private data.CmdReqLoginGift _req_login_gift;
    private data.CmdRspLoginGift _rsp_login_gift;
    private data.CmdReqHeart _req_heart;
    private data.CmdRspHeart _rsp_heart;
    private data.CmdReqChangeUserNotice _req_change_user_notice;
    private data.CmdRspChangeUserNotice _rsp_change_user_notice;
    private data.CmdReqGetUnionMember _req_get_union_member;
    private data.CmdReqGetUnionNick _req_get_union_nick;
    private data.CmdRspGetUnionNick _rsp_get_union_nick;
    private data.CmdReqKing _req_king;
    private data.CmdRspKing _rsp_king;
    private data.CmdRspVersionRefresh _rsp_version;
    private data.CmdReqToolGetEventList _req_tool_get_event_list;
    private data.CmdRspToolGetEventList _rsp_tool_get_event_list;
    private data.CmdReqGuideSet _req_guide_set;
    private data.CmdRspGuideSet _rsp_guide_set;
    private data.CmdReqGetUnionGiftHistory _req_union_gift_history;
    private data.CmdRspGetUnionGiftHistory _rsp_union_gift_history;
    private data.CmdReqGetAwardInfo _req_get_award_info;
    private data.CmdRspGetAwardInfo _rsp_get_award_info;
    private data.CmdReqGetSysRward _req_get_sys_reward;
    private data.CmdRspGetSysRward _rsp_get_sys_reward;
    private data.CmdRspNotice _rsp_notice;
    private data.CmdReqAddBookmarkCap _req_add_bookmark_cap;
    private data.CmdRspAddBookmarkCap _rsp_add_bookmark_cap;
    private data.CmdReqAddBookmark _req_add_bookmark;
    private data.CmdRspAddBookmark _rsp_add_bookmark;
    private data.CmdReqDeleteBookmark _req_delete_bookmark;
    private data.CmdRspDeleteBookmark _rsp_delete_bookmark;
    private data.CmdReqChangeBookmark _req_change_bookmark;
    private data.CmdRspChangeBookmark _rsp_change_bookmark;
    private data.CmdReqGetBookmarkList _req_get_bookmark_list;
    private data.CmdRspGetBookmarkList _rsp_get_bookmark_list;
    private data.CmdReqMonsterInsideAttack _req_monster_inside_attack;
    private data.CmdRspMonsterInsideAttack _rsp_monster_inside_attack;
    private data.CmdReqChangeUnionNotice _req_change_union_notice;
    private data.CmdRspChangeUnionNotice _rsp_change_union_notice;
    private data.CmdReqAttackMonsterBoss _req_attack_monster_boss;
    private data.CmdRspAttackMonsterBoss _rsp_attack_monster_boss;
    private data.CmdReqToolChangeEventInfo _req_tool_change_event_info;
    private data.CmdRspToolChangeEventInfo _rsp_tool_change_event_info;
    private data.CmdReqPushOnOff _req_push_on_off;
    private data.CmdRspPushOnOff _rsp_push_on_off;
    /// <summary>
    /// Store for fields this contract does not declare, created lazily. It stays null until
    /// protobuf-net asks for it with createIfMissing set, so a message read from a payload
    /// containing only known tags never allocates one.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Tag 1 with the length-delimited wire type used for nested messages gives the key (1 &lt;&lt;
    /// 3) | 2 = 10, one byte 0x0A, followed by a varint byte count and the sub-message's bytes. A
    /// non-null sub-message that encodes to nothing still goes out as 0x0A 0x00, so a reader gets
    /// an empty object back rather than null. That keeps set-but-empty distinct from unset.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rsp_radar_info_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspRadarInfoChange rsp_radar_info_change
    {
      // Getter and setter are plain pass-throughs, as for every property in this class: no
      // validation, no lazy creation and no side effects. Reading an unset slot yields null and
      // never adds the slot to the next write.
      get { return _rsp_radar_info_change; }
      // The setter accepts null, which is the way to clear a slot so it is left out of the next
      // serialization.
      set { _rsp_radar_info_change = value; }
    }

    /// <summary>
    /// IsRequired=false lets tag 2 be missing from a payload without the read failing.
    /// DefaultValue(null) tells protobuf-net that null is the value not worth writing, matching the
    /// field's initial state. Together these make every slot optional in both directions.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"req_radar_desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqRadarDesc req_radar_desc
    {
      get { return _req_radar_desc; }
      set { _req_radar_desc = value; }
    }

    /// <summary>
    /// Request and response slots are separate members with separate tags, here 2 and 3. Filling
    /// req_radar_desc does not touch rsp_radar_desc, and nothing in this class links a reply to the
    /// request that caused it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rsp_radar_desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspRadarDesc rsp_radar_desc
    {
      get { return _rsp_radar_desc; }
      set { _rsp_radar_desc = value; }
    }

    /// <summary>
    /// rsp_hero_energy_change at tag 4 has no req_ partner in this class, like several other rsp_
    /// slots further down, so nothing in this type ties its arrival to a request sent through it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rsp_hero_energy_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspHeroEnergyChange rsp_hero_energy_change
    {
      get { return _rsp_hero_energy_change; }
      set { _rsp_hero_energy_change = value; }
    }

    /// <summary>
    /// DataFormat.Default on a nested message type keeps the standard length-prefixed encoding;
    /// switching it to Group would change the wire type and the bytes written for tag 5.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"req_hero_skill_clear", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqHeroSkillClear req_hero_skill_clear
    {
      get { return _req_hero_skill_clear; }
      set { _req_hero_skill_clear = value; }
    }

    /// <summary>
    /// Because each slot is an independent member, a payload can carry tags 5 and 6 together. A
    /// reader then gets both properties filled, and which one to act on is decided outside this
    /// class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rsp_hero_skill_clear", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspHeroSkillClear rsp_hero_skill_clear
    {
      get { return _rsp_hero_skill_clear; }
      set { _rsp_hero_skill_clear = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"req_get_reply_comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqGetReplyComment req_get_reply_comment
    {
      get { return _req_get_reply_comment; }
      set { _req_get_reply_comment = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"rsp_get_reply_comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspGetReplyComment rsp_get_reply_comment
    {
      get { return _rsp_get_reply_comment; }
      set { _rsp_get_reply_comment = value; }
    }

    /// <summary>
    /// Tag 9 has the key byte (9 &lt;&lt; 3) | 2 = 74. Changing any tag number in this class breaks
    /// compatibility with peers still using the old number: their data for this slot would land in
    /// whatever member now owns 9, or in the extension store if none does.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"rsp_notice_mission_complete", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspNoticeMissionComplete rsp_notice_mission_complete
    {
      get { return _rsp_notice_mission_complete; }
      set { _rsp_notice_mission_complete = value; }
    }

    /// <summary>
    /// The C# property can be renamed without affecting binary payloads, since only the number 10
    /// is encoded. The Name string in the attribute matters only to tools that work from names,
    /// such as exported schemas.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"req_add_vip_points", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqAddVipPoints req_add_vip_points
    {
      get { return _req_add_vip_points; }
      set { _req_add_vip_points = value; }
    }

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"rsp_add_vip_points", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspAddVipPoints rsp_add_vip_points
    {
      get { return _rsp_add_vip_points; }
      set { _rsp_add_vip_points = value; }
    }

    /// <summary>
    /// Assigning a new object to req_vip_on replaces the previous reference outright. Nothing
    /// merges the old and new values on the setter path, unlike the merge protobuf applies when the
    /// same tag repeats during a read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"req_vip_on", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqVipOn req_vip_on
    {
      get { return _req_vip_on; }
      set { _req_vip_on = value; }
    }

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"rsp_vip_on", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspVipOn rsp_vip_on
    {
      get { return _rsp_vip_on; }
      set { _rsp_vip_on = value; }
    }

    /// <summary>
    /// Tag 14's key is (14 &lt;&lt; 3) | 2 = 114, still a single byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"req_get_vip_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqGetVipInfo req_get_vip_info
    {
      get { return _req_get_vip_info; }
      set { _req_get_vip_info = value; }
    }

    /// <summary>
    /// Tag 15 is the last tag whose key fits in one byte: (15 &lt;&lt; 3) | 2 = 122, below the 128
    /// limit of a single varint byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"rsp_get_vip_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspGetVipInfo rsp_get_vip_info
    {
      get { return _rsp_get_vip_info; }
      set { _rsp_get_vip_info = value; }
    }

    /// <summary>
    /// From tag 16 on, the key needs two varint bytes. For example, (16 &lt;&lt; 3) | 2 = 130 is
    /// written as 0x82 0x01: the low seven bits are 2 with the continuation bit set, then 130
    /// &gt;&gt; 7 = 1. Every tag from here to 114 costs that extra byte each time its slot is
    /// filled.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"req_gm", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqGM req_gm
    {
      get { return _req_gm; }
      set { _req_gm = value; }
    }

    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"rsp_gm", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspGM rsp_gm
    {
      get { return _rsp_gm; }
      set { _rsp_gm = value; }
    }

    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"req_get_gm_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqGetGmInfo req_get_gm_info
    {
      get { return _req_get_gm_info; }
      set { _req_get_gm_info = value; }
    }

    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"rsp_get_gm_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspGetGmInfo rsp_get_gm_info
    {
      get { return _rsp_get_gm_info; }
      set { _rsp_get_gm_info = value; }
    }

    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"req_add_buff", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqAddBuff req_add_buff
    {
      get { return _req_add_buff; }
      set { _req_add_buff = value; }
    }

    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"rsp_add_buff", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspAddBuff rsp_add_buff
    {
      get { return _rsp_add_buff; }
      set { _rsp_add_buff = value; }
    }

    /// <summary>
    /// rsp_notice_buff_change at tag 22 stands between the add-buff pair and the building-stop
    /// pair. Its place in the tag order implies no pairing, because protobuf matches fields by
    /// number, not by position.
    /// </summary>
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"rsp_notice_buff_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspNoticeBuffChange rsp_notice_buff_change
    {
      get { return _rsp_notice_buff_change; }
      set { _rsp_notice_buff_change = value; }
    }

    /// <summary>
    /// The order of properties in the source has no effect on the wire, because protobuf-net keys
    /// everything by tag number. Inserting a member between two others leaves existing encodings
    /// unchanged as long as its number is new.
    /// </summary>
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"req_building_stop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqBuildingStop req_building_stop
    {
      get { return _req_building_stop; }
      set { _req_building_stop = value; }
    }

    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"rsp_building_stop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspBuildingStop rsp_building_stop
    {
      get { return _rsp_building_stop; }
      set { _rsp_building_stop = value; }
    }

    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"req_progress_stop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqProgressStop req_progress_stop
    {
      get { return _req_progress_stop; }
      set { _req_progress_stop = value; }
    }

    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"rsp_progress_stop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspProgressStop rsp_progress_stop
    {
      get { return _rsp_progress_stop; }
      set { _rsp_progress_stop = value; }
    }

    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"req_update_deviceid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqUpdateDeviceID req_update_deviceid
    {
      get { return _req_update_deviceid; }
      set { _req_update_deviceid = value; }
    }

    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"rsp_update_deviceid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspUpdateDeviceID rsp_update_deviceid
    {
      get { return _rsp_update_deviceid; }
      set { _rsp_update_deviceid = value; }
    }

    /// <summary>
    /// Deserializing into an existing instance rather than a fresh one leaves slots whose tags are
    /// absent at their old values. A caller that reuses objects for reading has to null them first
    /// if earlier contents at 29 or 30 must not linger.
    /// </summary>
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"req_get_event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqGetEventInfo req_get_event_info
    {
      get { return _req_get_event_info; }
      set { _req_get_event_info = value; }
    }

    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"rsp_get_event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspGetEventInfo rsp_get_event_info
    {
      get { return _rsp_get_event_info; }
      set { _rsp_get_event_info = value; }
    }

    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"req_get_event_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqGetEventList req_get_event_list
    {
      get { return _req_get_event_list; }
      set { _req_get_event_list = value; }
    }

    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"rsp_get_event_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspGetEventList rsp_get_event_list
    {
      get { return _rsp_get_event_list; }
      set { _rsp_get_event_list = value; }
    }

    /// <summary>
    /// Tags 33 and 34 are request slots with no rsp_ member of the same name in this class.
    /// rsp_hero_status_change at 35 holds a different type and is filled independently.
    /// </summary>
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"req_fight_try_release", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqFightTryRelease req_fight_try_release
    {
      get { return _req_fight_try_release; }
      set { _req_fight_try_release = value; }
    }

    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"req_hero_prison_return", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqHeroPrisonReturn req_hero_prison_return
    {
      get { return _req_hero_prison_return; }
      set { _req_hero_prison_return = value; }
    }

    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"rsp_hero_status_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspHeroStatusChange rsp_hero_status_change
    {
      get { return _rsp_hero_status_change; }
      set { _rsp_hero_status_change = value; }
    }

    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"req_regist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqRegist req_regist
    {
      get { return _req_regist; }
      set { _req_regist = value; }
    }

    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"rsp_regist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspRegist rsp_regist
    {
      get { return _rsp_regist; }
      set { _rsp_regist = value; }
    }

    [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"req_change_accout_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqChangeAccoutInfo req_change_accout_info
    {
      get { return _req_change_accout_info; }
      set { _req_change_accout_info = value; }
    }

    [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"rsp_change_accout_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspChangeAccoutInfo rsp_change_accout_info
    {
      get { return _rsp_change_accout_info; }
      set { _rsp_change_accout_info = value; }
    }

    /// <summary>
    /// req_check_login and rsp_check_login at 40 and 41 travel like any other slot; this class
    /// performs no check on their contents.
    /// </summary>
    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"req_check_login", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqCheckLogin req_check_login
    {
      get { return _req_check_login; }
      set { _req_check_login = value; }
    }

    [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"rsp_check_login", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspCheckLogin rsp_check_login
    {
      get { return _rsp_check_login; }
      set { _rsp_check_login = value; }
    }

    /// <summary>
    /// Tag 42 is a request-only slot. Tag 43, rsp_award_rsp, has no req_ partner, so neighbouring
    /// tags need not belong to one exchange.
    /// </summary>
    [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"req_mail_sys_insert", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqMailSysInsert req_mail_sys_insert
    {
      get { return _req_mail_sys_insert; }
      set { _req_mail_sys_insert = value; }
    }

    [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"rsp_award_rsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspAwardRsp rsp_award_rsp
    {
      get { return _rsp_award_rsp; }
      set { _rsp_award_rsp = value; }
    }

    [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"rsp_notice_event_points", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspNoticeEventPoints rsp_notice_event_points
    {
      get { return _rsp_notice_event_points; }
      set { _rsp_notice_event_points = value; }
    }

    [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"req_help_army_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqHelpArmyChange req_help_army_change
    {
      get { return _req_help_army_change; }
      set { _req_help_army_change = value; }
    }

    /// <summary>
    /// Tags 46 to 53 alternate request and response for the buy-result, trade-seq, cash-store and
    /// bank-info members, four pairs in all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"req_get_buy_result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqGetBuyResult req_get_buy_result
    {
      get { return _req_get_buy_result; }
      set { _req_get_buy_result = value; }
    }

    [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"rsp_get_buy_result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspGetBuyResult rsp_get_buy_result
    {
      get { return _rsp_get_buy_result; }
      set { _rsp_get_buy_result = value; }
    }

    /// <summary>
    /// The property is req_create_trade_seq while its type is CmdReqCreatTradeSeq. The attribute
    /// Name follows the property, so an exported schema names this field req_create_trade_seq
    /// whatever the type's spelling.
    /// </summary>
    [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"req_create_trade_seq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqCreatTradeSeq req_create_trade_seq
    {
      get { return _req_create_trade_seq; }
      set { _req_create_trade_seq = value; }
    }

    [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name=@"rsp_create_trade_seq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspCreatTradeSeq rsp_create_trade_seq
    {
      get { return _rsp_create_trade_seq; }
      set { _rsp_create_trade_seq = value; }
    }

    [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"req_cash_store", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqCashStore req_cash_store
    {
      get { return _req_cash_store; }
      set { _req_cash_store = value; }
    }

    [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name=@"rsp_cash_store", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspCashStore rsp_cash_store
    {
      get { return _rsp_cash_store; }
      set { _rsp_cash_store = value; }
    }

    [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"req_get_bank_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqGetBankInfo req_get_bank_info
    {
      get { return _req_get_bank_info; }
      set { _req_get_bank_info = value; }
    }

    [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name=@"rsp_get_bank_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspGetBankInfo rsp_get_bank_info
    {
      get { return _rsp_get_bank_info; }
      set { _rsp_get_bank_info = value; }
    }

    /// <summary>
    /// Tags 54, 55 and 56 are three request slots in a row with no rsp_ members. The notice at 57
    /// carries a separate type and is filled independently.
    /// </summary>
    [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name=@"req_force_quit_union", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqForceQuitUnion req_force_quit_union
    {
      get { return _req_force_quit_union; }
      set { _req_force_quit_union = value; }
    }

    [global::ProtoBuf.ProtoMember(55, IsRequired = false, Name=@"req_be_send_union_mail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqBeSendUnionMail req_be_send_union_mail
    {
      get { return _req_be_send_union_mail; }
      set { _req_be_send_union_mail = value; }
    }

    [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name=@"req_union_add_score", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqUnionAddScore req_union_add_score
    {
      get { return _req_union_add_score; }
      set { _req_union_add_score = value; }
    }

    [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name=@"rsp_notice_union_score_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspNoticeUnionScoreChange rsp_notice_union_score_change
    {
      get { return _rsp_notice_union_score_change; }
      set { _rsp_notice_union_score_change = value; }
    }

    [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name=@"req_change_user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqChangeUserName req_change_user_name
    {
      get { return _req_change_user_name; }
      set { _req_change_user_name = value; }
    }

    [global::ProtoBuf.ProtoMember(59, IsRequired = false, Name=@"rsp_change_user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspChangeUserName rsp_change_user_name
    {
      get { return _rsp_change_user_name; }
      set { _rsp_change_user_name = value; }
    }

    [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name=@"req_change_user_pic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqChangeUserPic req_change_user_pic
    {
      get { return _req_change_user_pic; }
      set { _req_change_user_pic = value; }
    }

    [global::ProtoBuf.ProtoMember(61, IsRequired = false, Name=@"rsp_change_user_pic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspChangeUserPic rsp_change_user_pic
    {
      get { return _rsp_change_user_pic; }
      set { _rsp_change_user_pic = value; }
    }

    [global::ProtoBuf.ProtoMember(62, IsRequired = false, Name=@"rsp_monster_award_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspMonsterAwardInfo rsp_monster_award_info
    {
      get { return _rsp_monster_award_info; }
      set { _rsp_monster_award_info = value; }
    }

    [global::ProtoBuf.ProtoMember(63, IsRequired = false, Name=@"req_special_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqSpecialRank req_special_rank
    {
      get { return _req_special_rank; }
      set { _req_special_rank = value; }
    }

    [global::ProtoBuf.ProtoMember(64, IsRequired = false, Name=@"rsp_special_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspSpecialRank rsp_special_rank
    {
      get { return _rsp_special_rank; }
      set { _rsp_special_rank = value; }
    }

    /// <summary>
    /// Tag 65's type is CmdNoticeEquitTimeOut, not a CmdRsp type, although the member uses the rsp_
    /// prefix. protobuf-net only needs the type to be a contract it can write as a nested message,
    /// so the prefix carries no meaning to the serializer.
    /// </summary>
    [global::ProtoBuf.ProtoMember(65, IsRequired = false, Name=@"rsp_notice_equit_timeout", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdNoticeEquitTimeOut rsp_notice_equit_timeout
    {
      get { return _rsp_notice_equit_timeout; }
      set { _rsp_notice_equit_timeout = value; }
    }

    [global::ProtoBuf.ProtoMember(66, IsRequired = false, Name=@"req_ask_help_army_back", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqAskHelpArmyBack req_ask_help_army_back
    {
      get { return _req_ask_help_army_back; }
      set { _req_ask_help_army_back = value; }
    }

    [global::ProtoBuf.ProtoMember(67, IsRequired = false, Name=@"rsp_ask_help_army_back", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspAskHelpArmyBack rsp_ask_help_army_back
    {
      get { return _rsp_ask_help_army_back; }
      set { _rsp_ask_help_army_back = value; }
    }

    /// <summary>
    /// Tags 66 and 67 form a request/response pair, and 68 holds a third type. A payload may carry
    /// 67, 68, both or neither, since no member depends on another.
    /// </summary>
    [global::ProtoBuf.ProtoMember(68, IsRequired = false, Name=@"rsp_help_army_back", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspHelpArmyBack rsp_help_army_back
    {
      get { return _rsp_help_army_back; }
      set { _rsp_help_army_back = value; }
    }

    [global::ProtoBuf.ProtoMember(69, IsRequired = false, Name=@"req_get_union_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqGetUnionList req_get_union_list
    {
      get { return _req_get_union_list; }
      set { _req_get_union_list = value; }
    }

    [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name=@"rsp_get_union_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspGetUnionList rsp_get_union_list
    {
      get { return _rsp_get_union_list; }
      set { _rsp_get_union_list = value; }
    }

    /// <summary>
    /// req_source_army_back at 71 is request-only; the login-gift pair follows at 72 and 73.
    /// </summary>
    [global::ProtoBuf.ProtoMember(71, IsRequired = false, Name=@"req_source_army_back", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqSourceArmyBack req_source_army_back
    {
      get { return _req_source_army_back; }
      set { _req_source_army_back = value; }
    }

    [global::ProtoBuf.ProtoMember(72, IsRequired = false, Name=@"req_login_gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqLoginGift req_login_gift
    {
      get { return _req_login_gift; }
      set { _req_login_gift = value; }
    }

    [global::ProtoBuf.ProtoMember(73, IsRequired = false, Name=@"rsp_login_gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspLoginGift rsp_login_gift
    {
      get { return _rsp_login_gift; }
      set { _rsp_login_gift = value; }
    }

    /// <summary>
    /// Tags 74 and 75 pair like the others. This class adds no timing, ordering or retry logic
    /// around them, so any interval between sends lives outside it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(74, IsRequired = false, Name=@"req_heart", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqHeart req_heart
    {
      get { return _req_heart; }
      set { _req_heart = value; }
    }

    [global::ProtoBuf.ProtoMember(75, IsRequired = false, Name=@"rsp_heart", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspHeart rsp_heart
    {
      get { return _rsp_heart; }
      set { _rsp_heart = value; }
    }

    [global::ProtoBuf.ProtoMember(76, IsRequired = false, Name=@"req_change_user_notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqChangeUserNotice req_change_user_notice
    {
      get { return _req_change_user_notice; }
      set { _req_change_user_notice = value; }
    }

    [global::ProtoBuf.ProtoMember(77, IsRequired = false, Name=@"rsp_change_user_notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspChangeUserNotice rsp_change_user_notice
    {
      get { return _rsp_change_user_notice; }
      set { _rsp_change_user_notice = value; }
    }

    /// <summary>
    /// req_get_union_member at 78 has no rsp_get_union_member in this class, while the union-nick
    /// members at 79 and 80 do form a pair.
    /// </summary>
    [global::ProtoBuf.ProtoMember(78, IsRequired = false, Name=@"req_get_union_member", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqGetUnionMember req_get_union_member
    {
      get { return _req_get_union_member; }
      set { _req_get_union_member = value; }
    }

    [global::ProtoBuf.ProtoMember(79, IsRequired = false, Name=@"req_get_union_nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqGetUnionNick req_get_union_nick
    {
      get { return _req_get_union_nick; }
      set { _req_get_union_nick = value; }
    }

    [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name=@"rsp_get_union_nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspGetUnionNick rsp_get_union_nick
    {
      get { return _rsp_get_union_nick; }
      set { _rsp_get_union_nick = value; }
    }

    /// <summary>
    /// req_king and rsp_king at 81 and 82 keep the usual pairing; 83 then holds a lone response
    /// slot.
    /// </summary>
    [global::ProtoBuf.ProtoMember(81, IsRequired = false, Name=@"req_king", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqKing req_king
    {
      get { return _req_king; }
      set { _req_king = value; }
    }

    [global::ProtoBuf.ProtoMember(82, IsRequired = false, Name=@"rsp_king", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspKing rsp_king
    {
      get { return _rsp_king; }
      set { _rsp_king = value; }
    }

    /// <summary>
    /// rsp_version at 83 is typed CmdRspVersionRefresh. The member name and the type name need not
    /// match, because only the tag ties this slot to the wire, and the attribute Name follows the
    /// member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(83, IsRequired = false, Name=@"rsp_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspVersionRefresh rsp_version
    {
      get { return _rsp_version; }
      set { _rsp_version = value; }
    }

    [global::ProtoBuf.ProtoMember(84, IsRequired = false, Name=@"req_tool_get_event_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqToolGetEventList req_tool_get_event_list
    {
      get { return _req_tool_get_event_list; }
      set { _req_tool_get_event_list = value; }
    }

    /// <summary>
    /// The tool_get_event_list pair at 84 and 85 uses different types from get_event_list at 31 and
    /// 32 and lives under different tags, so filling one never fills the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(85, IsRequired = false, Name=@"rsp_tool_get_event_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspToolGetEventList rsp_tool_get_event_list
    {
      get { return _rsp_tool_get_event_list; }
      set { _rsp_tool_get_event_list = value; }
    }

    [global::ProtoBuf.ProtoMember(86, IsRequired = false, Name=@"req_guide_set", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqGuideSet req_guide_set
    {
      get { return _req_guide_set; }
      set { _req_guide_set = value; }
    }

    [global::ProtoBuf.ProtoMember(87, IsRequired = false, Name=@"rsp_guide_set", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspGuideSet rsp_guide_set
    {
      get { return _rsp_guide_set; }
      set { _rsp_guide_set = value; }
    }

    /// <summary>
    /// The union-gift-history members leave out the get_ that their types carry; binary data is
    /// unaffected, since only 88 and 89 are written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(88, IsRequired = false, Name=@"req_union_gift_history", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqGetUnionGiftHistory req_union_gift_history
    {
      get { return _req_union_gift_history; }
      set { _req_union_gift_history = value; }
    }

    [global::ProtoBuf.ProtoMember(89, IsRequired = false, Name=@"rsp_union_gift_history", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspGetUnionGiftHistory rsp_union_gift_history
    {
      get { return _rsp_union_gift_history; }
      set { _rsp_union_gift_history = value; }
    }

    [global::ProtoBuf.ProtoMember(90, IsRequired = false, Name=@"req_get_award_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqGetAwardInfo req_get_award_info
    {
      get { return _req_get_award_info; }
      set { _req_get_award_info = value; }
    }

    [global::ProtoBuf.ProtoMember(91, IsRequired = false, Name=@"rsp_get_award_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspGetAwardInfo rsp_get_award_info
    {
      get { return _rsp_get_award_info; }
      set { _rsp_get_award_info = value; }
    }

    /// <summary>
    /// The slots at 92 and 93 use types spelled GetSysRward while the members read get_sys_reward.
    /// Code that looks members up by attribute Name must use the member spelling.
    /// </summary>
    [global::ProtoBuf.ProtoMember(92, IsRequired = false, Name=@"req_get_sys_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqGetSysRward req_get_sys_reward
    {
      get { return _req_get_sys_reward; }
      set { _req_get_sys_reward = value; }
    }

    [global::ProtoBuf.ProtoMember(93, IsRequired = false, Name=@"rsp_get_sys_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspGetSysRward rsp_get_sys_reward
    {
      get { return _rsp_get_sys_reward; }
      set { _rsp_get_sys_reward = value; }
    }

    /// <summary>
    /// Tag 94 is a single slot, so a payload that repeats tag 94 does not produce a list. Under
    /// protobuf rules, the later occurrence is merged into the same object rather than kept
    /// separately.
    /// </summary>
    [global::ProtoBuf.ProtoMember(94, IsRequired = false, Name=@"rsp_notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspNotice rsp_notice
    {
      get { return _rsp_notice; }
      set { _rsp_notice = value; }
    }

    /// <summary>
    /// Tags 95 through 104 are five request/response pairs in strict alternation, request on the
    /// odd number and response on the even. That pattern holds only inside this run, as tags 1 and
    /// 4 already show.
    /// </summary>
    [global::ProtoBuf.ProtoMember(95, IsRequired = false, Name=@"req_add_bookmark_cap", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqAddBookmarkCap req_add_bookmark_cap
    {
      get { return _req_add_bookmark_cap; }
      set { _req_add_bookmark_cap = value; }
    }

    [global::ProtoBuf.ProtoMember(96, IsRequired = false, Name=@"rsp_add_bookmark_cap", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspAddBookmarkCap rsp_add_bookmark_cap
    {
      get { return _rsp_add_bookmark_cap; }
      set { _rsp_add_bookmark_cap = value; }
    }

    [global::ProtoBuf.ProtoMember(97, IsRequired = false, Name=@"req_add_bookmark", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqAddBookmark req_add_bookmark
    {
      get { return _req_add_bookmark; }
      set { _req_add_bookmark = value; }
    }

    [global::ProtoBuf.ProtoMember(98, IsRequired = false, Name=@"rsp_add_bookmark", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspAddBookmark rsp_add_bookmark
    {
      get { return _rsp_add_bookmark; }
      set { _rsp_add_bookmark = value; }
    }

    [global::ProtoBuf.ProtoMember(99, IsRequired = false, Name=@"req_delete_bookmark", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqDeleteBookmark req_delete_bookmark
    {
      get { return _req_delete_bookmark; }
      set { _req_delete_bookmark = value; }
    }

    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"rsp_delete_bookmark", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspDeleteBookmark rsp_delete_bookmark
    {
      get { return _rsp_delete_bookmark; }
      set { _rsp_delete_bookmark = value; }
    }

    [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"req_change_bookmark", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqChangeBookmark req_change_bookmark
    {
      get { return _req_change_bookmark; }
      set { _req_change_bookmark = value; }
    }

    [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"rsp_change_bookmark", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspChangeBookmark rsp_change_bookmark
    {
      get { return _rsp_change_bookmark; }
      set { _rsp_change_bookmark = value; }
    }

    [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"req_get_bookmark_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqGetBookmarkList req_get_bookmark_list
    {
      get { return _req_get_bookmark_list; }
      set { _req_get_bookmark_list = value; }
    }

    [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"rsp_get_bookmark_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspGetBookmarkList rsp_get_bookmark_list
    {
      get { return _rsp_get_bookmark_list; }
      set { _rsp_get_bookmark_list = value; }
    }

    /// <summary>
    /// Tags 105 to 110 are three more request/response pairs. Like every member here, each is
    /// written only when non-null, so a payload holding just tag 109 decodes to an instance where
    /// req_attack_monster_boss is set and the other 113 slots are null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name=@"req_monster_inside_attack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqMonsterInsideAttack req_monster_inside_attack
    {
      get { return _req_monster_inside_attack; }
      set { _req_monster_inside_attack = value; }
    }

    [global::ProtoBuf.ProtoMember(106, IsRequired = false, Name=@"rsp_monster_inside_attack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspMonsterInsideAttack rsp_monster_inside_attack
    {
      get { return _rsp_monster_inside_attack; }
      set { _rsp_monster_inside_attack = value; }
    }

    [global::ProtoBuf.ProtoMember(107, IsRequired = false, Name=@"req_change_union_notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqChangeUnionNotice req_change_union_notice
    {
      get { return _req_change_union_notice; }
      set { _req_change_union_notice = value; }
    }

    [global::ProtoBuf.ProtoMember(108, IsRequired = false, Name=@"rsp_change_union_notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspChangeUnionNotice rsp_change_union_notice
    {
      get { return _rsp_change_union_notice; }
      set { _rsp_change_union_notice = value; }
    }

    [global::ProtoBuf.ProtoMember(109, IsRequired = false, Name=@"req_attack_monster_boss", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqAttackMonsterBoss req_attack_monster_boss
    {
      get { return _req_attack_monster_boss; }
      set { _req_attack_monster_boss = value; }
    }

    [global::ProtoBuf.ProtoMember(110, IsRequired = false, Name=@"rsp_attack_monster_boss", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspAttackMonsterBoss rsp_attack_monster_boss
    {
      get { return _rsp_attack_monster_boss; }
      set { _rsp_attack_monster_boss = value; }
    }

    [global::ProtoBuf.ProtoMember(111, IsRequired = false, Name=@"req_tool_change_event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqToolChangeEventInfo req_tool_change_event_info
    {
      get { return _req_tool_change_event_info; }
      set { _req_tool_change_event_info = value; }
    }

    [global::ProtoBuf.ProtoMember(112, IsRequired = false, Name=@"rsp_tool_change_event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspToolChangeEventInfo rsp_tool_change_event_info
    {
      get { return _rsp_tool_change_event_info; }
      set { _rsp_tool_change_event_info = value; }
    }

    /// <summary>
    /// Tag 113 is the highest request slot, and 114 is the highest tag in the class. A new member
    /// would take 115 or above, and a number already listed here cannot be reused without clashing
    /// with data written under its old meaning.
    /// </summary>
    [global::ProtoBuf.ProtoMember(113, IsRequired = false, Name=@"req_push_on_off", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdReqPushOnOff req_push_on_off
    {
      get { return _req_push_on_off; }
      set { _req_push_on_off = value; }
    }

    /// <summary>
    /// Tag 114 encodes as (114 &lt;&lt; 3) | 2 = 914, written 0x92 0x07: 914 &amp; 127 = 18, plus
    /// the continuation bit gives 0x92, then 914 &gt;&gt; 7 = 7. All 114 tags therefore fit in at
    /// most two key bytes, since two bytes cover tags up to 2047.
    /// </summary>
    [global::ProtoBuf.ProtoMember(114, IsRequired = false, Name=@"rsp_push_on_off", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public data.CmdRspPushOnOff rsp_push_on_off
    {
      get { return _rsp_push_on_off; }
      set { _rsp_push_on_off = value; }
    }
    #region Implementation of ProtoBuf.IExtensible
    /// <summary>
    /// Explicit interface implementation, so it is reachable only through an IExtensible reference,
    /// which is how protobuf-net calls it. It passes extensionObject by ref to
    /// Extensible.GetExtensionObject. With createIfMissing false and nothing stored, it returns
    /// null without allocating; with true, it creates the store once, saves it in the field and
    /// returns the same object on later calls. Unknown tags met on read, for instance 115 from a
    /// peer with a wider schema, go into that store and are written back out when this instance is
    /// serialized again.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }

}

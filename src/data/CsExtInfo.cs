/*
 * Declares a protobuf-net message whose 126 optional members each hold one nested request,
 * response or notice object, numbered with consecutive tags 1 to 126. Each member is a property
 * over a private field that starts null, and protobuf-net writes no null member, so a serialized
 * instance carries only what a caller assigned or a read filled in. The class never checks how
 * many members are set, or whether a response sits beside its request. Fields it does not know on
 * read go to the extension store and are written back out, so they survive a read-then-write round
 * trip.
 */
namespace data
{
    /// <summary>
    /// Serializable lets the runtime's formatter-based serializers handle the type, and
    /// ProtoContract marks it for protobuf-net. The contract Name only labels the message in
    /// generated schema text. It never appears in the binary encoding, which identifies each member
    /// by its tag number alone.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CsExtInfo")]
    public class CsExtInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Every backing field starts null, which is also the DefaultValue declared on its
        /// property, so an untouched member counts as absent and produces no bytes when the object
        /// is serialized. The fields named for unions, ranks and joining come first and take tags 1
        /// through 28.
        /// </summary>
        private CmdReqUnionComplexInfo _req_union_complex_info = null;
        private CmdRspUnionComplexInfo _rsp_union_complex_info = null;
        private CmdReqChangeUnionInfo _req_change_union_info = null;
        private CmdRspNoticeUnionInfoChange _rsp_notice_union_info_change = null;
        private CmdReqOpenUnion _req_open_union = null;
        private CmdRspOpenUnion _rsp_open_union = null;
        /// <summary>
        /// The field order here matches the tag order on the properties below, so reading down this
        /// list gives the wire numbering. Reordering fields alone would not change the encoding,
        /// because only the ProtoMember numbers count.
        /// </summary>
        private CmdReqGetUnionGift _req_get_union_gift = null;
        private CmdRspGetUnionGift _rsp_get_union_gift = null;
        /// <summary>
        /// Two request fields, mark and buy, are followed by a single union item change response
        /// rather than one response each. The class keeps no record of which request a given
        /// response answers.
        /// </summary>
        private CmdReqMarkUnionItem _req_mark_union_item = null;
        private CmdReqBuyUnionItem _req_buy_union_item = null;
        private CmdRspUnionItemChange _rsp_union_item_change = null;
        private CmdRspNoticeAddUnionGift _rsp_notice_add_union_gift = null;
        private CmdReqUpUnionItem _req_up_union_item = null;
        private CmdReqGetUnionstoreHistory _req_get_union_store_history = null;
        private CmdRspGetUnionstoreHistory _rsp_get_union_store_history = null;
        private CmdReqGetUnionSpeak _req_get_union_speak = null;
        private CmdRspGetUnionSpeak _rsp_get_union_speak = null;
        private CmdReqUnionSpeak _req_union_speak = null;
        private CmdRspUnionSpeak _rsp_union_speak = null;
        private CmdReqUnionSourceHelp _req_union_source_help = null;
        private CmdRspUnionSourceHelp _rsp_union_source_help = null;
        private CmdReqGetUnionSimpleInfo _req_get_union_simple_info = null;
        private CmdRspGetUnionSimpleInfo _rsp_get_union_simple_info = null;
        /// <summary>
        /// These two fields use alliance rank in their names but hold the general rank types. That
        /// is harmless, because the binary format never looks at member names.
        /// </summary>
        private CmdReqRankInfo _req_alliance_rank = null;
        private CmdRspRankInfo _rsp_alliance_rank = null;
        private CmdReqAgreeJoin _req_agree_join = null;
        private CmdReqCancelInvite _req_cancel_invite = null;
        private CmdReqCancelJoin _req_cancel_join = null;
        /// <summary>
        /// The user-related fields run from here to the army info change field, tags 29 to 33.
        /// Several of them have only a response-side type and no request field beside them.
        /// </summary>
        private CmdReqGetUserSimpleInfo _req_get_user_simple_info = null;
        private CmdRspGetUserSimpleInfo _rsp_get_user_simple_info = null;
        private CmdRspOutSourceArmyChange _rsp_out_source_army_change = null;
        private CmdRspNoticeUserSimpleInfoChange _rsp_notice_user_info_change = null;
        private CmdRspArmyInfoChange _rsp_army_info_change = null;
        private CmdReqClearUnionGiftHistory _req_clear_union_gift_history = null;
        private CmdRspClearUnionGiftHistory _rsp_clear_union_gift_history = null;
        private CmdReqSearchUser _req_search_user = null;
        private CmdRspSearchUser _rsp_search_user = null;
        private CmdReqChangeUnionName _req_change_union_name = null;
        private CmdRspChangeUnionName _rsp_change_union_name = null;
        private CmdRspNoticeChangeUnionName _rsp_notice_union_name_change = null;
        /// <summary>
        /// The item fields that start here alternate request and response, six pairs in all, and
        /// fill tags 41 to 52.
        /// </summary>
        private CmdReqForgeInfo _req_forge_info = null;
        private CmdRspForgeInfo _rsp_forge_info = null;
        private CmdReqCombineInfo _req_combine_info = null;
        private CmdRspCombineInfo _rsp_combine_info = null;
        private CmdReqDiscardInfo _req_discard_info = null;
        private CmdRspDiscardInfo _rsp_discard_info = null;
        private CmdReqEmbedInfo _req_embed_info = null;
        private CmdRspEmbedInfo _rsp_embed_info = null;
        private CmdReqRemoveGemInfo _req_remove_gem_info = null;
        private CmdRspRemovedGemInfo _rsp_remove_gem_info = null;
        private CmdReqBreakItemInfo _req_break_item_info = null;
        private CmdRspBreakItemInfo _rsp_break_item_info = null;
        /// <summary>
        /// The hero fields run from here to the hero buy response, tags 53 to 71. They mix plain
        /// pairs with requests followed by notice-type responses.
        /// </summary>
        private CmdReqChangeHeroName _req_charge_hero_name = null;
        private CmdRspNoticeHeroNameChange _rsp_notice_hero_name_change = null;
        private CmdReqEquit _req_equit = null;
        private CmdRspEquit _rsp_equit = null;
        private CmdRspHeroCountChange _rsp_hero_count_change = null;
        private CmdReqHeroAttackBegin _req_hero_attack_begin = null;
        private CmdRspHeroAttack _rsp_hero_attack = null;
        private CmdReqHeroInfo _req_hero_info = null;
        private CmdRspHeroInfo _rsp_hero_info = null;
        private CmdReqHeroSKillLearn _req_hero_skill_learn = null;
        private CmdRspHeroSkillLearn _rsp_hero_skill_learn = null;
        private CmdReqHeroKill _req_hero_kill = null;
        private CmdRspNoticeHeroKill _rsp_notice_hero_kill = null;
        private CmdReqHeroRealease _req_hero_realease = null;
        private CmdRspNoticeHeroRealease _rsp_notice_hero_realease = null;
        private CmdReqHeroReborn _req_hero_reborn = null;
        private CmdRspHeroReborn _rsp_hero_reborn = null;
        private CmdReqHeroBuy _req_hero_buy = null;
        private CmdRspHeroBuy _rsp_hero_buy = null;
        private CmdReqUnlockFileAndSendTroop _req_unlock_file_and_sendTroop = null;
        private CmdRspNoticeCashOrGoodsUpdate _rsp_notice_cash_or_goods_update = null;
        private CmdReqUnionArmySpeed _req_union_army_speed = null;
        private CmdReqInventoryUnlockInfo _req_inventory_unlock_info = null;
        private CmdRspInventoryUnlockInfo _rsp_inventory_unlock_info = null;
        private CmdReqSwapInfo _req_swap_info = null;
        private CmdRspSwapInfo _rsp_swap_info = null;
        private CmdReqGetForgeInfo _req_get_forge_info = null;
        private CmdRspGetForgeInfo _rsp_get_forge_info = null;
        /// <summary>
        /// Two response-type fields sit together here with no request fields. Their names are used
        /// as they stand.
        /// </summary>
        private CmdRspPrisonChange _rsp_prision_change = null;
        private CmdRspCityStatusChange _rsp_city_status_change = null;
        private CmdReqBuildSuperWeapon _req_build_super_weapon = null;
        private CmdRspBuildSuperWeapon _rsp_build_super_weapon = null;
        private CmdReqGetSuperWeaponInfo _req_get_super_weapon_info = null;
        private CmdRspGetSuperWeaponInfo _rsp_get_super_weapon_info = null;
        /// <summary>
        /// The mail fields run to the mark response and take tags 87 to 99.
        /// </summary>
        private CmdReqGetMailSimpleInfo _req_get_mail_simple_info = null;
        private CmdRspGetMailSimpleInfo _rsp_get_mail_simple_info = null;
        private CmdReqGetMailDesc _req_get_mail_desc = null;
        private CmdRspGetMailDesc _rsp_get_mail_desc = null;
        private CmdReqDelMail _req_del_mail = null;
        private CmdRspDelMail _rsp_del_mail = null;
        private CmdReqSaveMail _req_save_mail = null;
        private CmdRspSaveMail _rsp_save_mail = null;
        private CmdReqSendMail _req_send_mail = null;
        private CmdRspSendMail _rsp_send_mail = null;
        private CmdRspNoticeMailChange _rsp_notice_mail_change = null;
        private CmdReqMarkMail _req_mark_mail = null;
        private CmdRspMarkMail _rsp_mark_mail = null;
        /// <summary>
        /// The names spell nuclearAlunch and are used exactly as written. Both the property name
        /// and the wire name repeat that spelling.
        /// </summary>
        private CmdReqNuclearAlunch _req_nuclearAlunch = null;
        private CmdRspNuclearAlunch _rsp_nuclearAlunch = null;
        private CmdReqGetCenterData _req_get_center_data = null;
        private CmdRspGetCenterData _rsp_get_center_data = null;
        private CmdReqGetBossUserData _req_get_boss_user_data = null;
        private CmdRspGetBossUserData _rsp_get_boss_user_data = null;
        private CmdReqAppointed _req_appointed = null;
        private CmdRspNoticeAppointed _rsp_appointed = null;
        private CmdReqGetUnionPos _req_get_union_pos = null;
        private CmdRspGetUnionPos _rsp_get_union_pos = null;
        private CmdReqSuperUse _req_super_use = null;
        private CmdRspSuperUse _rsp_super_use = null;
        private CmdRspNoticeEneryCircleChange _rsp_notice_energy_circle_change = null;
        /// <summary>
        /// The comment fields run to the union comment response, tags 113 to 122. The grave fields
        /// after them close the class.
        /// </summary>
        private CmdReqSendUserComment _req_send_user_comment = null;
        private CmdRspSendUserComment _rsp_send_user_comment = null;
        private CmdReqGetUserComment _req_get_user_comment = null;
        private CmdRspGetUserComment _rsp_get_user_comment = null;
        private CmdReqDelUserComment _req_del_user_comment = null;
        private CmdRspDelUserComment _rsp_del_user_comment = null;
        private CmdReqSendUnionComment _req_send_union_comment = null;
        private CmdRspSendUnionComment _rsp_send_union_comment = null;
        private CmdReqGetUnionComment _req_get_union_comment = null;
        private CmdRspGetUnionComment _rsp_get_union_comment = null;
        private CmdReqInsertGraveInfo _req_insert_grave_info = null;
        private CmdRspInsertGraveInfo _rsp_insert_grave_info = null;
        private CmdReqGetGraveInfo _req_get_grave_info = null;
        private CmdRspGetGraveInfo _rsp_get_grave_info = null;
        /// <summary>
        /// Holds unknown fields read from the wire and keeps them for the next write. It stays null
        /// until protobuf-net asks for it with createIfMissing set to true, for example when a read
        /// meets a tag outside 1 to 126.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Implements IExtensible explicitly, so callers reach this method only through an
        /// IExtensible reference. The field is passed by ref so protobuf-net's Extensible helper
        /// can create and store a new extension object when createIfMissing is true. When it is
        /// false and nothing is stored yet, the field stays unset.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Tag 1 with DataFormat.Default encodes the nested object as a length-delimited field. Its
        /// key is therefore (1 &lt;&lt; 3) | 2 = 10, a single byte. That byte is followed by the
        /// inner message's byte length and then its bytes.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdReqUnionComplexInfo))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"req_union_complex_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqUnionComplexInfo req_union_complex_info
        {
            // Returns the stored reference as it is, so any change a caller makes to the returned
            // object changes what this message will serialize.
            get { return _req_union_complex_info; }
            // Stores the reference without copying. Assigning null clears the member so that the
            // next write skips it.
            set { _req_union_complex_info = value; }
        }

        /// <summary>
        /// Here ProtoMember comes before DefaultValue, the reverse of the property above. Attribute
        /// order has no effect; only tag number 2 decides where this member sits on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rsp_union_complex_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdRspUnionComplexInfo))]
        public CmdRspUnionComplexInfo rsp_union_complex_info
        {
            get { return _rsp_union_complex_info; }
            set { _rsp_union_complex_info = value; }
        }

        /// <summary>
        /// IsRequired = false means a message without tag 3 is still accepted on read. The property
        /// just keeps its null default, so any code that uses the change request must check for
        /// null first.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdReqChangeUnionInfo))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"req_change_union_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqChangeUnionInfo req_change_union_info
        {
            get { return _req_change_union_info; }
            set { _req_change_union_info = value; }
        }

        /// <summary>
        /// Tag 4 holds a notice-type object. The class keeps no link between it and the change
        /// request at tag 3, so either one may be set without the other.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdRspNoticeUnionInfoChange))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rsp_notice_union_info_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspNoticeUnionInfoChange rsp_notice_union_info_change
        {
            get { return _rsp_notice_union_info_change; }
            set { _rsp_notice_union_info_change = value; }
        }

        /// <summary>
        /// Tags 5 and 6 form a request and response pair. Every member is independent, so a message
        /// may carry both, one or neither, and protobuf-net writes each member that is not null.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdReqOpenUnion))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"req_open_union", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqOpenUnion req_open_union
        {
            get { return _req_open_union; }
            set { _req_open_union = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdRspOpenUnion))]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rsp_open_union", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspOpenUnion rsp_open_union
        {
            get { return _rsp_open_union; }
            set { _rsp_open_union = value; }
        }

        /// <summary>
        /// Tags 7 and 8 pair the gift request and response. Members are matched by tag alone, so
        /// changing either number would send a peer's bytes to the wrong member or into the
        /// extension store.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"req_get_union_gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdReqGetUnionGift))]
        public CmdReqGetUnionGift req_get_union_gift
        {
            get { return _req_get_union_gift; }
            set { _req_get_union_gift = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdRspGetUnionGift))]
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"rsp_get_union_gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspGetUnionGift rsp_get_union_gift
        {
            get { return _rsp_get_union_gift; }
            set { _rsp_get_union_gift = value; }
        }

        /// <summary>
        /// Tags 9 and 10 are both requests, and the one item change response at tag 11 comes after
        /// them. The tag order here therefore does not mean one response per request.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdReqMarkUnionItem))]
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"req_mark_union_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqMarkUnionItem req_mark_union_item
        {
            get { return _req_mark_union_item; }
            set { _req_mark_union_item = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdReqBuyUnionItem))]
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"req_buy_union_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqBuyUnionItem req_buy_union_item
        {
            get { return _req_buy_union_item; }
            set { _req_buy_union_item = value; }
        }

        /// <summary>
        /// One response member follows two request members. A message read with tag 11 set and
        /// neither 9 nor 10 set is accepted just as it is.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"rsp_union_item_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdRspUnionItemChange))]
        public CmdRspUnionItemChange rsp_union_item_change
        {
            get { return _rsp_union_item_change; }
            set { _rsp_union_item_change = value; }
        }

        /// <summary>
        /// Tag 12, like tag 4, holds a notice-type object and has no request member of its own.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdRspNoticeAddUnionGift))]
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"rsp_notice_add_union_gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspNoticeAddUnionGift rsp_notice_add_union_gift
        {
            get { return _rsp_notice_add_union_gift; }
            set { _rsp_notice_add_union_gift = value; }
        }

        /// <summary>
        /// Tag 13 is a request with no response member named after it anywhere in this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"req_up_union_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdReqUpUnionItem))]
        public CmdReqUpUnionItem req_up_union_item
        {
            get { return _req_up_union_item; }
            set { _req_up_union_item = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdReqGetUnionstoreHistory))]
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"req_get_union_store_history", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqGetUnionstoreHistory req_get_union_store_history
        {
            get { return _req_get_union_store_history; }
            set { _req_get_union_store_history = value; }
        }

        /// <summary>
        /// Tag 15 is the highest number whose key fits in one byte: (15 &lt;&lt; 3) | 2 = 122,
        /// which is below 128. Every member from tag 16 to the end needs one more key byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"rsp_get_union_store_history", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdRspGetUnionstoreHistory))]
        public CmdRspGetUnionstoreHistory rsp_get_union_store_history
        {
            get { return _rsp_get_union_store_history; }
            set { _rsp_get_union_store_history = value; }
        }

        /// <summary>
        /// From tag 16 on, the key needs two varint bytes. (16 &lt;&lt; 3) | 2 = 130 is above 127,
        /// so it is written as 130 and then 1. This adds one byte for each member that is present
        /// and does not change which members may be set.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdReqGetUnionSpeak))]
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"req_get_union_speak", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqGetUnionSpeak req_get_union_speak
        {
            get { return _req_get_union_speak; }
            set { _req_get_union_speak = value; }
        }

        /// <summary>
        /// The get-speak pair uses tags 16 and 17 and the speak pair after it uses 18 and 19. On
        /// the wire, these two similarly named pairs differ only by these numbers.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdRspGetUnionSpeak))]
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"rsp_get_union_speak", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspGetUnionSpeak rsp_get_union_speak
        {
            get { return _rsp_get_union_speak; }
            set { _rsp_get_union_speak = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdReqUnionSpeak))]
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"req_union_speak", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqUnionSpeak req_union_speak
        {
            get { return _req_union_speak; }
            set { _req_union_speak = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdRspUnionSpeak))]
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"rsp_union_speak", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspUnionSpeak rsp_union_speak
        {
            get { return _rsp_union_speak; }
            set { _rsp_union_speak = value; }
        }

        /// <summary>
        /// Tags 20 and 21 carry the source help request and response. On read, a null here looks
        /// the same as a message that never had the field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"req_union_source_help", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdReqUnionSourceHelp))]
        public CmdReqUnionSourceHelp req_union_source_help
        {
            get { return _req_union_source_help; }
            set { _req_union_source_help = value; }
        }

        /// <summary>
        /// If the same tag appears twice in the input, protobuf's rules merge the second nested
        /// object into the first instead of replacing it. A duplicated response therefore combines
        /// its contents.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdRspUnionSourceHelp))]
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"rsp_union_source_help", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspUnionSourceHelp rsp_union_source_help
        {
            get { return _rsp_union_source_help; }
            set { _rsp_union_source_help = value; }
        }

        /// <summary>
        /// Tags 22 and 23 pair the simple union info request and response. They use different types
        /// from the user simple info pair at tags 29 and 30.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdReqGetUnionSimpleInfo))]
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"req_get_union_simple_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqGetUnionSimpleInfo req_get_union_simple_info
        {
            get { return _req_get_union_simple_info; }
            set { _req_get_union_simple_info = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdRspGetUnionSimpleInfo))]
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"rsp_get_union_simple_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspGetUnionSimpleInfo rsp_get_union_simple_info
        {
            get { return _rsp_get_union_simple_info; }
            set { _rsp_get_union_simple_info = value; }
        }

        /// <summary>
        /// The property and wire name say alliance rank while the type is CmdReqRankInfo. Binary
        /// decoding goes by tag 24 only, so these names can differ without changing what is read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"req_alliance_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdReqRankInfo))]
        public CmdReqRankInfo req_alliance_rank
        {
            get { return _req_alliance_rank; }
            set { _req_alliance_rank = value; }
        }

        /// <summary>
        /// Tag 25 holds a CmdRspRankInfo object. Its wire name is text for schema output and is not
        /// part of the encoded bytes.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdRspRankInfo))]
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"rsp_alliance_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspRankInfo rsp_alliance_rank
        {
            get { return _rsp_alliance_rank; }
            set { _rsp_alliance_rank = value; }
        }

        /// <summary>
        /// Tags 26 to 28 are three requests in a row. No response member named after any of them
        /// appears in this class.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdReqAgreeJoin))]
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"req_agree_join", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqAgreeJoin req_agree_join
        {
            get { return _req_agree_join; }
            set { _req_agree_join = value; }
        }

        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"req_cancel_invite", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdReqCancelInvite))]
        public CmdReqCancelInvite req_cancel_invite
        {
            get { return _req_cancel_invite; }
            set { _req_cancel_invite = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdReqCancelJoin))]
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"req_cancel_join", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqCancelJoin req_cancel_join
        {
            get { return _req_cancel_join; }
            set { _req_cancel_join = value; }
        }

        /// <summary>
        /// Tags 29 and 30 pair the user simple info request and response and begin the user-related
        /// run that ends at tag 33.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdReqGetUserSimpleInfo))]
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"req_get_user_simple_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqGetUserSimpleInfo req_get_user_simple_info
        {
            get { return _req_get_user_simple_info; }
            set { _req_get_user_simple_info = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdRspGetUserSimpleInfo))]
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"rsp_get_user_simple_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspGetUserSimpleInfo rsp_get_user_simple_info
        {
            get { return _rsp_get_user_simple_info; }
            set { _rsp_get_user_simple_info = value; }
        }

        /// <summary>
        /// Tag 31 holds a response-type object with no request member of its own. Under these
        /// contracts, a message with only this member set is still valid.
        /// </summary>
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"rsp_out_source_army_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdRspOutSourceArmyChange))]
        public CmdRspOutSourceArmyChange rsp_out_source_army_change
        {
            get { return _rsp_out_source_army_change; }
            set { _rsp_out_source_army_change = value; }
        }

        /// <summary>
        /// The property is named rsp_notice_user_info_change, but its type is
        /// CmdRspNoticeUserSimpleInfoChange. Tag 32 links the two sides, not either name.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdRspNoticeUserSimpleInfoChange))]
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"rsp_notice_user_info_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspNoticeUserSimpleInfoChange rsp_notice_user_info_change
        {
            get { return _rsp_notice_user_info_change; }
            set { _rsp_notice_user_info_change = value; }
        }

        /// <summary>
        /// The key for tag 33 is (33 &lt;&lt; 3) | 2 = 266, written as the varint bytes 138 and 2.
        /// The length and bytes of the army info change object follow it.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdRspArmyInfoChange))]
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"rsp_army_info_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspArmyInfoChange rsp_army_info_change
        {
            get { return _rsp_army_info_change; }
            set { _rsp_army_info_change = value; }
        }

        /// <summary>
        /// Tags 34 and 35 pair the gift history clear request and response. If a peer sends a tag
        /// this class lacks, the bytes go to the extension store and the read does not fail.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdReqClearUnionGiftHistory))]
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"req_clear_union_gift_history", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqClearUnionGiftHistory req_clear_union_gift_history
        {
            get { return _req_clear_union_gift_history; }
            set { _req_clear_union_gift_history = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdRspClearUnionGiftHistory))]
        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"rsp_clear_union_gift_history", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspClearUnionGiftHistory rsp_clear_union_gift_history
        {
            get { return _rsp_clear_union_gift_history; }
            set { _rsp_clear_union_gift_history = value; }
        }

        /// <summary>
        /// Tags 36 and 37 carry a user search request and its response. Both are optional, so a
        /// decoded message may have the search response while req_search_user is still null.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdReqSearchUser))]
        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"req_search_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqSearchUser req_search_user
        {
            get { return _req_search_user; }
            set { _req_search_user = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdRspSearchUser))]
        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"rsp_search_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspSearchUser rsp_search_user
        {
            get { return _rsp_search_user; }
            set { _rsp_search_user = value; }
        }

        /// <summary>
        /// Tags 38 to 40 cover a union name change: a request, its response and a notice-type
        /// member. Each is a separate slot, and any of them may be null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"req_change_union_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdReqChangeUnionName))]
        public CmdReqChangeUnionName req_change_union_name
        {
            get { return _req_change_union_name; }
            set { _req_change_union_name = value; }
        }

        [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"rsp_change_union_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdRspChangeUnionName))]
        public CmdRspChangeUnionName rsp_change_union_name
        {
            get { return _rsp_change_union_name; }
            set { _rsp_change_union_name = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdRspNoticeChangeUnionName))]
        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"rsp_notice_union_name_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspNoticeChangeUnionName rsp_notice_union_name_change
        {
            get { return _rsp_notice_union_name_change; }
            set { _rsp_notice_union_name_change = value; }
        }

        /// <summary>
        /// Tags 41 to 52 form six request and response pairs: forge, combine, discard, embed, gem
        /// removal and item break. Each request sits on an odd tag and its response on the next
        /// even tag.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdReqForgeInfo))]
        [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"req_forge_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqForgeInfo req_forge_info
        {
            get { return _req_forge_info; }
            set { _req_forge_info = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdRspForgeInfo))]
        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"rsp_forge_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspForgeInfo rsp_forge_info
        {
            get { return _rsp_forge_info; }
            set { _rsp_forge_info = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdReqCombineInfo))]
        [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"req_combine_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqCombineInfo req_combine_info
        {
            get { return _req_combine_info; }
            set { _req_combine_info = value; }
        }

        [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"rsp_combine_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdRspCombineInfo))]
        public CmdRspCombineInfo rsp_combine_info
        {
            get { return _rsp_combine_info; }
            set { _rsp_combine_info = value; }
        }

        /// <summary>
        /// The discard pair sits at 45 and 46. Members are matched by number, so a new member needs
        /// an unused tag; renumbering the ones after it would change their meaning on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"req_discard_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdReqDiscardInfo))]
        public CmdReqDiscardInfo req_discard_info
        {
            get { return _req_discard_info; }
            set { _req_discard_info = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdRspDiscardInfo))]
        [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"rsp_discard_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspDiscardInfo rsp_discard_info
        {
            get { return _rsp_discard_info; }
            set { _rsp_discard_info = value; }
        }

        [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"req_embed_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdReqEmbedInfo))]
        public CmdReqEmbedInfo req_embed_info
        {
            get { return _req_embed_info; }
            set { _req_embed_info = value; }
        }

        [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"rsp_embed_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdRspEmbedInfo))]
        public CmdRspEmbedInfo rsp_embed_info
        {
            get { return _rsp_embed_info; }
            set { _rsp_embed_info = value; }
        }

        /// <summary>
        /// The request type is CmdReqRemoveGemInfo and the response type is CmdRspRemovedGemInfo.
        /// The two are worded differently and are joined only by their adjacent tags 49 and 50.
        /// </summary>
        [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name=@"req_remove_gem_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdReqRemoveGemInfo))]
        public CmdReqRemoveGemInfo req_remove_gem_info
        {
            get { return _req_remove_gem_info; }
            set { _req_remove_gem_info = value; }
        }

        [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"rsp_remove_gem_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdRspRemovedGemInfo))]
        public CmdRspRemovedGemInfo rsp_remove_gem_info
        {
            get { return _rsp_remove_gem_info; }
            set { _rsp_remove_gem_info = value; }
        }

        [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name=@"req_break_item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdReqBreakItemInfo))]
        public CmdReqBreakItemInfo req_break_item_info
        {
            get { return _req_break_item_info; }
            set { _req_break_item_info = value; }
        }

        /// <summary>
        /// Tag 52 ends the item run. The hero-related members begin at tag 53.
        /// </summary>
        [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"rsp_break_item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdRspBreakItemInfo))]
        public CmdRspBreakItemInfo rsp_break_item_info
        {
            get { return _rsp_break_item_info; }
            set { _rsp_break_item_info = value; }
        }

        /// <summary>
        /// The field and wire name read charge while the type name reads Change. The binary format
        /// matches on tag 53 alone, so the differing words have no effect on decoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name=@"req_charge_hero_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdReqChangeHeroName))]
        public CmdReqChangeHeroName req_charge_hero_name
        {
            get { return _req_charge_hero_name; }
            set { _req_charge_hero_name = value; }
        }

        /// <summary>
        /// Tag 54 holds a notice-type object for a hero name change. The class does not require tag
        /// 53 to be set alongside it.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdRspNoticeHeroNameChange))]
        [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name=@"rsp_notice_hero_name_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspNoticeHeroNameChange rsp_notice_hero_name_change
        {
            get { return _rsp_notice_hero_name_change; }
            set { _rsp_notice_hero_name_change = value; }
        }

        /// <summary>
        /// Tags 55 and 56 use the names req_equit and rsp_equit, with types CmdReqEquit and
        /// CmdRspEquit. The member at tag 57 after them has no request partner.
        /// </summary>
        [global::ProtoBuf.ProtoMember(55, IsRequired = false, Name=@"req_equit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdReqEquit))]
        public CmdReqEquit req_equit
        {
            get { return _req_equit; }
            set { _req_equit = value; }
        }

        [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name=@"rsp_equit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdRspEquit))]
        public CmdRspEquit rsp_equit
        {
            get { return _rsp_equit; }
            set { _rsp_equit = value; }
        }

        [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name=@"rsp_hero_count_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdRspHeroCountChange))]
        public CmdRspHeroCountChange rsp_hero_count_change
        {
            get { return _rsp_hero_count_change; }
            set { _rsp_hero_count_change = value; }
        }

        /// <summary>
        /// The request at tag 58 is named attack begin and the response at tag 59 is named attack.
        /// They are two independent slots, and nothing here checks that they refer to the same
        /// action.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdReqHeroAttackBegin))]
        [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name=@"req_hero_attack_begin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqHeroAttackBegin req_hero_attack_begin
        {
            get { return _req_hero_attack_begin; }
            set { _req_hero_attack_begin = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdRspHeroAttack))]
        [global::ProtoBuf.ProtoMember(59, IsRequired = false, Name=@"rsp_hero_attack", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspHeroAttack rsp_hero_attack
        {
            get { return _rsp_hero_attack; }
            set { _rsp_hero_attack = value; }
        }

        /// <summary>
        /// Tags 60 and 61 pair the hero info request and response. A response set on an outgoing
        /// message would be written exactly like a request, because the class treats every member
        /// the same way.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdReqHeroInfo))]
        [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name=@"req_hero_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqHeroInfo req_hero_info
        {
            get { return _req_hero_info; }
            set { _req_hero_info = value; }
        }

        [global::ProtoBuf.ProtoMember(61, IsRequired = false, Name=@"rsp_hero_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdRspHeroInfo))]
        public CmdRspHeroInfo rsp_hero_info
        {
            get { return _rsp_hero_info; }
            set { _rsp_hero_info = value; }
        }

        /// <summary>
        /// The request type CmdReqHeroSKillLearn and the response type CmdRspHeroSkillLearn differ
        /// in letter case. The encoding depends only on tags 62 and 63, so the pair still lines up.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdReqHeroSKillLearn))]
        [global::ProtoBuf.ProtoMember(62, IsRequired = false, Name=@"req_hero_skill_learn", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqHeroSKillLearn req_hero_skill_learn
        {
            get { return _req_hero_skill_learn; }
            set { _req_hero_skill_learn = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdRspHeroSkillLearn))]
        [global::ProtoBuf.ProtoMember(63, IsRequired = false, Name=@"rsp_hero_skill_learn", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspHeroSkillLearn rsp_hero_skill_learn
        {
            get { return _rsp_hero_skill_learn; }
            set { _rsp_hero_skill_learn = value; }
        }

        /// <summary>
        /// The key for tag 64 is (64 &lt;&lt; 3) | 2 = 514, encoded as the two bytes 130 and 4. The
        /// length of the nested request comes after it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(64, IsRequired = false, Name=@"req_hero_kill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdReqHeroKill))]
        public CmdReqHeroKill req_hero_kill
        {
            get { return _req_hero_kill; }
            set { _req_hero_kill = value; }
        }

        /// <summary>
        /// Tags 65 and 67 hold notice-type objects after their requests at 64 and 66. This follows
        /// the same request-then-notice order as tags 53 and 54.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdRspNoticeHeroKill))]
        [global::ProtoBuf.ProtoMember(65, IsRequired = false, Name=@"rsp_notice_hero_kill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspNoticeHeroKill rsp_notice_hero_kill
        {
            get { return _rsp_notice_hero_kill; }
            set { _rsp_notice_hero_kill = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdReqHeroRealease))]
        [global::ProtoBuf.ProtoMember(66, IsRequired = false, Name=@"req_hero_realease", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqHeroRealease req_hero_realease
        {
            get { return _req_hero_realease; }
            set { _req_hero_realease = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdRspNoticeHeroRealease))]
        [global::ProtoBuf.ProtoMember(67, IsRequired = false, Name=@"rsp_notice_hero_realease", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspNoticeHeroRealease rsp_notice_hero_realease
        {
            get { return _rsp_notice_hero_realease; }
            set { _rsp_notice_hero_realease = value; }
        }

        /// <summary>
        /// Tags 68 to 71 go back to plain request and response pairs, reborn and then buy.
        /// </summary>
        [global::ProtoBuf.ProtoMember(68, IsRequired = false, Name=@"req_hero_reborn", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdReqHeroReborn))]
        public CmdReqHeroReborn req_hero_reborn
        {
            get { return _req_hero_reborn; }
            set { _req_hero_reborn = value; }
        }

        [global::ProtoBuf.ProtoMember(69, IsRequired = false, Name=@"rsp_hero_reborn", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdRspHeroReborn))]
        public CmdRspHeroReborn rsp_hero_reborn
        {
            get { return _rsp_hero_reborn; }
            set { _rsp_hero_reborn = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdReqHeroBuy))]
        [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name=@"req_hero_buy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqHeroBuy req_hero_buy
        {
            get { return _req_hero_buy; }
            set { _req_hero_buy = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdRspHeroBuy))]
        [global::ProtoBuf.ProtoMember(71, IsRequired = false, Name=@"rsp_hero_buy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspHeroBuy rsp_hero_buy
        {
            get { return _rsp_hero_buy; }
            set { _rsp_hero_buy = value; }
        }

        /// <summary>
        /// Tag 72 is a request with no response member named after it. Its property name mixes
        /// underscores with camel case, and the wire name repeats that exactly, which matters only
        /// to schema text.
        /// </summary>
        [global::ProtoBuf.ProtoMember(72, IsRequired = false, Name=@"req_unlock_file_and_sendTroop", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdReqUnlockFileAndSendTroop))]
        public CmdReqUnlockFileAndSendTroop req_unlock_file_and_sendTroop
        {
            get { return _req_unlock_file_and_sendTroop; }
            set { _req_unlock_file_and_sendTroop = value; }
        }

        /// <summary>
        /// Tag 73 holds a notice-type object on its own. Nothing in the class links it to the
        /// request at tag 72.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdRspNoticeCashOrGoodsUpdate))]
        [global::ProtoBuf.ProtoMember(73, IsRequired = false, Name=@"rsp_notice_cash_or_goods_update", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspNoticeCashOrGoodsUpdate rsp_notice_cash_or_goods_update
        {
            get { return _rsp_notice_cash_or_goods_update; }
            set { _rsp_notice_cash_or_goods_update = value; }
        }

        /// <summary>
        /// Tag 74 is another request with no partner. The inventory unlock pair at 75 and 76
        /// follows it.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdReqUnionArmySpeed))]
        [global::ProtoBuf.ProtoMember(74, IsRequired = false, Name=@"req_union_army_speed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqUnionArmySpeed req_union_army_speed
        {
            get { return _req_union_army_speed; }
            set { _req_union_army_speed = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdReqInventoryUnlockInfo))]
        [global::ProtoBuf.ProtoMember(75, IsRequired = false, Name=@"req_inventory_unlock_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqInventoryUnlockInfo req_inventory_unlock_info
        {
            get { return _req_inventory_unlock_info; }
            set { _req_inventory_unlock_info = value; }
        }

        [global::ProtoBuf.ProtoMember(76, IsRequired = false, Name=@"rsp_inventory_unlock_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdRspInventoryUnlockInfo))]
        public CmdRspInventoryUnlockInfo rsp_inventory_unlock_info
        {
            get { return _rsp_inventory_unlock_info; }
            set { _rsp_inventory_unlock_info = value; }
        }

        /// <summary>
        /// Tags 77 to 80 are two request and response pairs, swap and get forge info. Get forge
        /// info at 79 and 80 is a separate slot from forge info at 41 and 42.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdReqSwapInfo))]
        [global::ProtoBuf.ProtoMember(77, IsRequired = false, Name=@"req_swap_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqSwapInfo req_swap_info
        {
            get { return _req_swap_info; }
            set { _req_swap_info = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdRspSwapInfo))]
        [global::ProtoBuf.ProtoMember(78, IsRequired = false, Name=@"rsp_swap_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspSwapInfo rsp_swap_info
        {
            get { return _rsp_swap_info; }
            set { _rsp_swap_info = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdReqGetForgeInfo))]
        [global::ProtoBuf.ProtoMember(79, IsRequired = false, Name=@"req_get_forge_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqGetForgeInfo req_get_forge_info
        {
            get { return _req_get_forge_info; }
            set { _req_get_forge_info = value; }
        }

        [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name=@"rsp_get_forge_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdRspGetForgeInfo))]
        public CmdRspGetForgeInfo rsp_get_forge_info
        {
            get { return _rsp_get_forge_info; }
            set { _rsp_get_forge_info = value; }
        }

        /// <summary>
        /// Tags 81 and 82 are two response-type members in a row with no requests. The field and
        /// wire name spell prision while the type spells Prison.
        /// </summary>
        [global::ProtoBuf.ProtoMember(81, IsRequired = false, Name=@"rsp_prision_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdRspPrisonChange))]
        public CmdRspPrisonChange rsp_prision_change
        {
            get { return _rsp_prision_change; }
            set { _rsp_prision_change = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdRspCityStatusChange))]
        [global::ProtoBuf.ProtoMember(82, IsRequired = false, Name=@"rsp_city_status_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspCityStatusChange rsp_city_status_change
        {
            get { return _rsp_city_status_change; }
            set { _rsp_city_status_change = value; }
        }

        /// <summary>
        /// Tags 83 to 86 are two request and response pairs, one for building and one for getting
        /// super weapon info.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdReqBuildSuperWeapon))]
        [global::ProtoBuf.ProtoMember(83, IsRequired = false, Name=@"req_build_super_weapon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqBuildSuperWeapon req_build_super_weapon
        {
            get { return _req_build_super_weapon; }
            set { _req_build_super_weapon = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdRspBuildSuperWeapon))]
        [global::ProtoBuf.ProtoMember(84, IsRequired = false, Name=@"rsp_build_super_weapon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspBuildSuperWeapon rsp_build_super_weapon
        {
            get { return _rsp_build_super_weapon; }
            set { _rsp_build_super_weapon = value; }
        }

        [global::ProtoBuf.ProtoMember(85, IsRequired = false, Name=@"req_get_super_weapon_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdReqGetSuperWeaponInfo))]
        public CmdReqGetSuperWeaponInfo req_get_super_weapon_info
        {
            get { return _req_get_super_weapon_info; }
            set { _req_get_super_weapon_info = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdRspGetSuperWeaponInfo))]
        [global::ProtoBuf.ProtoMember(86, IsRequired = false, Name=@"rsp_get_super_weapon_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspGetSuperWeaponInfo rsp_get_super_weapon_info
        {
            get { return _rsp_get_super_weapon_info; }
            set { _rsp_get_super_weapon_info = value; }
        }

        /// <summary>
        /// The mail run spans tags 87 to 99. It holds simple info, description, delete, save and
        /// send pairs, then a notice at 97 and a mark pair.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdReqGetMailSimpleInfo))]
        [global::ProtoBuf.ProtoMember(87, IsRequired = false, Name=@"req_get_mail_simple_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqGetMailSimpleInfo req_get_mail_simple_info
        {
            get { return _req_get_mail_simple_info; }
            set { _req_get_mail_simple_info = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdRspGetMailSimpleInfo))]
        [global::ProtoBuf.ProtoMember(88, IsRequired = false, Name=@"rsp_get_mail_simple_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspGetMailSimpleInfo rsp_get_mail_simple_info
        {
            get { return _rsp_get_mail_simple_info; }
            set { _rsp_get_mail_simple_info = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdReqGetMailDesc))]
        [global::ProtoBuf.ProtoMember(89, IsRequired = false, Name=@"req_get_mail_desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqGetMailDesc req_get_mail_desc
        {
            get { return _req_get_mail_desc; }
            set { _req_get_mail_desc = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdRspGetMailDesc))]
        [global::ProtoBuf.ProtoMember(90, IsRequired = false, Name=@"rsp_get_mail_desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspGetMailDesc rsp_get_mail_desc
        {
            get { return _rsp_get_mail_desc; }
            set { _rsp_get_mail_desc = value; }
        }

        /// <summary>
        /// Tags 91 and 92 handle mail deletion. A delete response decoded without its request
        /// leaves req_del_mail null and raises no error.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdReqDelMail))]
        [global::ProtoBuf.ProtoMember(91, IsRequired = false, Name=@"req_del_mail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqDelMail req_del_mail
        {
            get { return _req_del_mail; }
            set { _req_del_mail = value; }
        }

        [global::ProtoBuf.ProtoMember(92, IsRequired = false, Name=@"rsp_del_mail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdRspDelMail))]
        public CmdRspDelMail rsp_del_mail
        {
            get { return _rsp_del_mail; }
            set { _rsp_del_mail = value; }
        }

        [global::ProtoBuf.ProtoMember(93, IsRequired = false, Name=@"req_save_mail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdReqSaveMail))]
        public CmdReqSaveMail req_save_mail
        {
            get { return _req_save_mail; }
            set { _req_save_mail = value; }
        }

        [global::ProtoBuf.ProtoMember(94, IsRequired = false, Name=@"rsp_save_mail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdRspSaveMail))]
        public CmdRspSaveMail rsp_save_mail
        {
            get { return _rsp_save_mail; }
            set { _rsp_save_mail = value; }
        }

        [global::ProtoBuf.ProtoMember(95, IsRequired = false, Name=@"req_send_mail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdReqSendMail))]
        public CmdReqSendMail req_send_mail
        {
            get { return _req_send_mail; }
            set { _req_send_mail = value; }
        }

        [global::ProtoBuf.ProtoMember(96, IsRequired = false, Name=@"rsp_send_mail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdRspSendMail))]
        public CmdRspSendMail rsp_send_mail
        {
            get { return _rsp_send_mail; }
            set { _rsp_send_mail = value; }
        }

        /// <summary>
        /// Tag 97 sits between the send pair and the mark pair and has no request member. Any of
        /// the members around it may be set at the same time.
        /// </summary>
        [global::ProtoBuf.ProtoMember(97, IsRequired = false, Name=@"rsp_notice_mail_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdRspNoticeMailChange))]
        public CmdRspNoticeMailChange rsp_notice_mail_change
        {
            get { return _rsp_notice_mail_change; }
            set { _rsp_notice_mail_change = value; }
        }

        [global::ProtoBuf.ProtoMember(98, IsRequired = false, Name=@"req_mark_mail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdReqMarkMail))]
        public CmdReqMarkMail req_mark_mail
        {
            get { return _req_mark_mail; }
            set { _req_mark_mail = value; }
        }

        [global::ProtoBuf.ProtoMember(99, IsRequired = false, Name=@"rsp_mark_mail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdRspMarkMail))]
        public CmdRspMarkMail rsp_mark_mail
        {
            get { return _rsp_mark_mail; }
            set { _rsp_mark_mail = value; }
        }

        /// <summary>
        /// The key for tag 100 is (100 &lt;&lt; 3) | 2 = 802, sent as the bytes 162 and 6. The
        /// member names spell nuclearAlunch and are used here as they stand.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdReqNuclearAlunch))]
        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"req_nuclearAlunch", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqNuclearAlunch req_nuclearAlunch
        {
            get { return _req_nuclearAlunch; }
            set { _req_nuclearAlunch = value; }
        }

        [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"rsp_nuclearAlunch", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdRspNuclearAlunch))]
        public CmdRspNuclearAlunch rsp_nuclearAlunch
        {
            get { return _rsp_nuclearAlunch; }
            set { _rsp_nuclearAlunch = value; }
        }

        /// <summary>
        /// Tags 102 to 105 pair the center data and boss user data requests with their responses.
        /// </summary>
        [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"req_get_center_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdReqGetCenterData))]
        public CmdReqGetCenterData req_get_center_data
        {
            get { return _req_get_center_data; }
            set { _req_get_center_data = value; }
        }

        [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"rsp_get_center_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdRspGetCenterData))]
        public CmdRspGetCenterData rsp_get_center_data
        {
            get { return _rsp_get_center_data; }
            set { _rsp_get_center_data = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdReqGetBossUserData))]
        [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"req_get_boss_user_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqGetBossUserData req_get_boss_user_data
        {
            get { return _req_get_boss_user_data; }
            set { _req_get_boss_user_data = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdRspGetBossUserData))]
        [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name=@"rsp_get_boss_user_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspGetBossUserData rsp_get_boss_user_data
        {
            get { return _rsp_get_boss_user_data; }
            set { _rsp_get_boss_user_data = value; }
        }

        /// <summary>
        /// Tag 106 holds the appointed request. Like the requests before it, this slot is null
        /// until a caller sets it or a read fills it.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdReqAppointed))]
        [global::ProtoBuf.ProtoMember(106, IsRequired = false, Name=@"req_appointed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqAppointed req_appointed
        {
            get { return _req_appointed; }
            set { _req_appointed = value; }
        }

        /// <summary>
        /// This response is named rsp_appointed but typed CmdRspNoticeAppointed. The type decides
        /// how its bytes are parsed; the name does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(107, IsRequired = false, Name=@"rsp_appointed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdRspNoticeAppointed))]
        public CmdRspNoticeAppointed rsp_appointed
        {
            get { return _rsp_appointed; }
            set { _rsp_appointed = value; }
        }

        /// <summary>
        /// Tags 108 and 109 pair the union position request and response.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdReqGetUnionPos))]
        [global::ProtoBuf.ProtoMember(108, IsRequired = false, Name=@"req_get_union_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqGetUnionPos req_get_union_pos
        {
            get { return _req_get_union_pos; }
            set { _req_get_union_pos = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdRspGetUnionPos))]
        [global::ProtoBuf.ProtoMember(109, IsRequired = false, Name=@"rsp_get_union_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspGetUnionPos rsp_get_union_pos
        {
            get { return _rsp_get_union_pos; }
            set { _rsp_get_union_pos = value; }
        }

        /// <summary>
        /// Tags 110 and 111 pair the super use request and response. The member at tag 112 after
        /// them is a notice-type member with no request.
        /// </summary>
        [global::ProtoBuf.ProtoMember(110, IsRequired = false, Name=@"req_super_use", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdReqSuperUse))]
        public CmdReqSuperUse req_super_use
        {
            get { return _req_super_use; }
            set { _req_super_use = value; }
        }

        [global::ProtoBuf.ProtoMember(111, IsRequired = false, Name=@"rsp_super_use", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdRspSuperUse))]
        public CmdRspSuperUse rsp_super_use
        {
            get { return _rsp_super_use; }
            set { _rsp_super_use = value; }
        }

        /// <summary>
        /// The wire name says energy while the type says Enery. Tag 112 alone links the bytes to
        /// this member, so the spellings have no effect on decoding.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdRspNoticeEneryCircleChange))]
        [global::ProtoBuf.ProtoMember(112, IsRequired = false, Name=@"rsp_notice_energy_circle_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspNoticeEneryCircleChange rsp_notice_energy_circle_change
        {
            get { return _rsp_notice_energy_circle_change; }
            set { _rsp_notice_energy_circle_change = value; }
        }

        /// <summary>
        /// Tags 113 to 118 handle user comments as three pairs: send, get and delete.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdReqSendUserComment))]
        [global::ProtoBuf.ProtoMember(113, IsRequired = false, Name=@"req_send_user_comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqSendUserComment req_send_user_comment
        {
            get { return _req_send_user_comment; }
            set { _req_send_user_comment = value; }
        }

        [global::ProtoBuf.ProtoMember(114, IsRequired = false, Name=@"rsp_send_user_comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdRspSendUserComment))]
        public CmdRspSendUserComment rsp_send_user_comment
        {
            get { return _rsp_send_user_comment; }
            set { _rsp_send_user_comment = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdReqGetUserComment))]
        [global::ProtoBuf.ProtoMember(115, IsRequired = false, Name=@"req_get_user_comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqGetUserComment req_get_user_comment
        {
            get { return _req_get_user_comment; }
            set { _req_get_user_comment = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdRspGetUserComment))]
        [global::ProtoBuf.ProtoMember(116, IsRequired = false, Name=@"rsp_get_user_comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspGetUserComment rsp_get_user_comment
        {
            get { return _rsp_get_user_comment; }
            set { _rsp_get_user_comment = value; }
        }

        /// <summary>
        /// The delete pair at 117 and 118 has no union counterpart; the union comment members below
        /// cover only send and get.
        /// </summary>
        [global::ProtoBuf.ProtoMember(117, IsRequired = false, Name=@"req_del_user_comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdReqDelUserComment))]
        public CmdReqDelUserComment req_del_user_comment
        {
            get { return _req_del_user_comment; }
            set { _req_del_user_comment = value; }
        }

        [global::ProtoBuf.ProtoMember(118, IsRequired = false, Name=@"rsp_del_user_comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdRspDelUserComment))]
        public CmdRspDelUserComment rsp_del_user_comment
        {
            get { return _rsp_del_user_comment; }
            set { _rsp_del_user_comment = value; }
        }

        /// <summary>
        /// Tags 119 to 122 are the union comment pairs, send and then get.
        /// </summary>
        [global::ProtoBuf.ProtoMember(119, IsRequired = false, Name=@"req_send_union_comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdReqSendUnionComment))]
        public CmdReqSendUnionComment req_send_union_comment
        {
            get { return _req_send_union_comment; }
            set { _req_send_union_comment = value; }
        }

        [global::ProtoBuf.ProtoMember(120, IsRequired = false, Name=@"rsp_send_union_comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdRspSendUnionComment))]
        public CmdRspSendUnionComment rsp_send_union_comment
        {
            get { return _rsp_send_union_comment; }
            set { _rsp_send_union_comment = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdReqGetUnionComment))]
        [global::ProtoBuf.ProtoMember(121, IsRequired = false, Name=@"req_get_union_comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqGetUnionComment req_get_union_comment
        {
            get { return _req_get_union_comment; }
            set { _req_get_union_comment = value; }
        }

        [global::ProtoBuf.ProtoMember(122, IsRequired = false, Name=@"rsp_get_union_comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CmdRspGetUnionComment))]
        public CmdRspGetUnionComment rsp_get_union_comment
        {
            get { return _rsp_get_union_comment; }
            set { _rsp_get_union_comment = value; }
        }

        /// <summary>
        /// Tags 123 to 126 are the grave info pairs, insert and then get, and they close the
        /// contract. A new member would need a tag that no member here uses, such as 127.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdReqInsertGraveInfo))]
        [global::ProtoBuf.ProtoMember(123, IsRequired = false, Name=@"req_insert_grave_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqInsertGraveInfo req_insert_grave_info
        {
            get { return _req_insert_grave_info; }
            set { _req_insert_grave_info = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdRspInsertGraveInfo))]
        [global::ProtoBuf.ProtoMember(124, IsRequired = false, Name=@"rsp_insert_grave_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspInsertGraveInfo rsp_insert_grave_info
        {
            get { return _rsp_insert_grave_info; }
            set { _rsp_insert_grave_info = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(CmdReqGetGraveInfo))]
        [global::ProtoBuf.ProtoMember(125, IsRequired = false, Name=@"req_get_grave_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdReqGetGraveInfo req_get_grave_info
        {
            get { return _req_get_grave_info; }
            set { _req_get_grave_info = value; }
        }

        /// <summary>
        /// Tag 126 is the highest number in the class. Its key, (126 &lt;&lt; 3) | 2 = 1010, is
        /// written as the bytes 242 and 7.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(CmdRspGetGraveInfo))]
        [global::ProtoBuf.ProtoMember(126, IsRequired = false, Name=@"rsp_get_grave_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CmdRspGetGraveInfo rsp_get_grave_info
        {
            // Like every getter in this class, this returns null until the member is assigned or
            // decoded.
            get { return _rsp_get_grave_info; }
            // Assigning here replaces any earlier object, and the message no longer refers to the
            // old one.
            set { _rsp_get_grave_info = value; }
        }
    }
}

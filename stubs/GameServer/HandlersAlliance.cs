// Stand-in game server: alliance handlers — gifts (history, open, clean), member gift, rank change,
// expel, resource help, message boards, browsing and searching alliances, alliance and player
// simple info, member positions, applications and invitations, help requests, open flag,
// description and logo, leadership. The player's alliance is State.Union (members with ranks
// 1-5, 5 = leader); SeedAlliance adds an opened and an expired gift to its seed; the other
// alliances, the boards and the city positions are kept here, seeded on first use. Rank gates:
// rank change 3+, expel and settings 4+, leadership 5, and a member can only act on lower ranks.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using data;

namespace GameServer
{
    public partial class GameHandlers
    {
        /// <summary>Alliances other than the player's, by id.</summary>
        private readonly Dictionary<int, UnionSimpleInfo> allianceOthers = new Dictionary<int, UnionSimpleInfo>();

        /// <summary>Alliances that take a player at once (open_flag 1).</summary>
        private readonly List<int> allianceOpen = new List<int>();

        /// <summary>Message board per alliance id.</summary>
        private readonly Dictionary<int, List<UnionSpeakInfo>> allianceBoards = new Dictionary<int, List<UnionSpeakInfo>>();

        private bool allianceSeeded;
        private int allianceNextSpeakId = 100;
        private int allianceNextHelpId = 100;
        private int allianceNextGiftId = 100;

        /// <summary>
        /// Seeds the rest of the alliance's gifts (called by PlayerState's constructor): beside the
        /// unopened gift 1, gift 2 opened two hours ago (in the history with its awards) and gift 3
        /// left unopened for two days (expired). The two board messages (AllianceEnsureSeeded) are unread.
        /// </summary>
        public static void SeedAlliance(PlayerState state)
        {
            DBUnionGift opened = new DBUnionGift { inst_id = 2, type = 2, create_time = (uint)(state.Now - 7200) };
            DBUnionGift expired = new DBUnionGift { inst_id = 3, type = 3, create_time = (uint)(state.Now - 2 * 86400) };
            state.Union.union_gift_list.Add(opened);
            state.Union.union_gift_list.Add(expired);
            state.User.union_user_info.union_gift.Add(opened.inst_id);
            state.Gifts[opened.inst_id] = AllianceGiftAwards(opened);
            state.Union.speak_num = 2;
        }

        /// <summary>What opening a gift gives: an item by gift type, and resources.</summary>
        private static DBUnionUserGift AllianceGiftAwards(DBUnionGift gift)
        {
            DBUnionUserGift opened = new DBUnionUserGift();
            opened.inst = gift.inst_id;
            opened.type = gift.type;
            AwardInfo item = new AwardInfo();
            item.type = AwardType.AWARD_ITEM;
            item.id = 101 + (gift.type - 1) % 5;
            item.param = gift.type;
            opened.award_list.Add(item);
            AwardInfo resource = new AwardInfo();
            resource.type = AwardType.AWARD_SOURCE_RECOVER;
            resource.id = 1;
            resource.param = 1000 * gift.type;
            opened.award_list.Add(resource);
            return opened;
        }

        private void AllianceEnsureSeeded()
        {
            if (allianceSeeded)
            {
                return;
            }
            allianceSeeded = true;
            if (State.User.union_user_info == null)
            {
                State.User.union_user_info = new DBUnionUserData();
            }

            // Thirteen alliances on the player's server (so the browse has two pages), one of them
            // full, and two on another server.
            string[] nicks = { "RED", "BLU", "GRN", "STL", "ASH", "OAK", "ELM", "FOX", "OWL", "ELK", "YAK", "BEE", "MAX", "FAR", "OUT" };
            for (int i = 0; i < nicks.Length; i++)
            {
                UnionSimpleInfo info = new UnionSimpleInfo();
                info.union_id = 601 + i;
                info.union_nick = nicks[i];
                info.union_pic = 1 + i % 12;
                info.union_member_num = nicks[i] == "MAX" ? 100 : 5 + i * 3;
                info.union_server = i < 13 ? State.User.base_info.base_k : State.User.base_info.base_k + 1;
                allianceOthers[info.union_id] = info;
                if (i % 2 == 0)
                {
                    allianceOpen.Add(info.union_id);
                }
            }

            // Players without an alliance (to invite), and one member of another alliance.
            AllianceAddLoner(10010, "Tarn", "Osk", 0);
            AllianceAddLoner(10011, "Lyse", "Bran", 0);
            AllianceAddLoner(10012, "Corr", "Vell", 601);

            if (State.Union != null)
            {
                AllianceBoard(State.Union.union_id).Add(AllianceSpeak(State.Union.union_id, 10002, "Gather at the north gate.", State.Now - 7200));
                AllianceBoard(State.Union.union_id).Add(AllianceSpeak(State.Union.union_id, 10003, "Help requests are open.", State.Now - 600));
                State.Union.speak_num = AllianceBoard(State.Union.union_id).Count;
            }
            AllianceBoard(601).Add(AllianceSpeak(601, 10012, "Recruiting.", State.Now - 3600));
        }

        private void AllianceAddLoner(int uin, string name, string heroName, int unionId)
        {
            UserSimpleInfo info = new UserSimpleInfo();
            info.uin = uin;
            info.name = name;
            info.hero_name = heroName;
            info.union_id = unionId;
            info.rank = unionId == 0 ? 0 : 1;
            info.score = (ulong)(uin % 100) * 1000;
            State.Users[uin] = info;
        }

        private List<UnionSpeakInfo> AllianceBoard(int unionId)
        {
            List<UnionSpeakInfo> board;
            if (!allianceBoards.TryGetValue(unionId, out board))
            {
                board = new List<UnionSpeakInfo>();
                allianceBoards[unionId] = board;
            }
            return board;
        }

        private UnionSpeakInfo AllianceSpeak(int fromUnionId, int userId, string text, int time)
        {
            UnionSpeakInfo speak = new UnionSpeakInfo();
            speak.inst_id = ++allianceNextSpeakId;
            speak.user_id = userId;
            UserSimpleInfo user;
            if (State.Users.TryGetValue(userId, out user))
            {
                speak.user_name = user.name;
                speak.user_pic = user.user_pic;
            }
            UnionSimpleInfo union = AllianceSimpleInfo(fromUnionId);
            if (union != null)
            {
                speak.union_id = union.union_id;
                speak.union_nick = union.union_nick;
                speak.union_pic = union.union_pic;
                speak.union_name = State.Union != null && State.Union.union_id == fromUnionId ? State.Union.union_name : union.union_nick;
            }
            speak.desc = text;
            speak.speak_time = (uint)time;
            return speak;
        }

        /// <summary>Simple info of the player's alliance or another one; null when unknown.</summary>
        private UnionSimpleInfo AllianceSimpleInfo(int unionId)
        {
            if (State.Union != null && State.Union.union_id == unionId)
            {
                UnionSimpleInfo own = new UnionSimpleInfo();
                own.union_id = State.Union.union_id;
                own.union_nick = State.Union.union_nick;
                own.union_pic = State.Union.union_pic;
                own.union_member_num = State.Union.user_list.Count;
                own.union_server = State.User.base_info.base_k;
                return own;
            }
            UnionSimpleInfo other;
            return allianceOthers.TryGetValue(unionId, out other) ? other : null;
        }

        private DBUnionUser AllianceMember(int uin)
        {
            return State.Union == null ? null : State.Union.user_list.Find(p => p.user_id == uin);
        }

        /// <summary>The player's rank in the alliance, 0 without one.</summary>
        private int AllianceMyRank()
        {
            DBUnionUser me = AllianceMember(State.User.base_info.uin);
            return me == null ? 0 : me.user_level;
        }

        /// <summary>The player's resources as the client's resource update expects them (all fields).</summary>
        private SourceChangeInfo AllianceSourceInfo()
        {
            DBBaseInfo b = State.User.base_info;
            SourceChangeInfo s = new SourceChangeInfo();
            s.source1 = b.source1;
            s.source2 = b.source2;
            s.source3 = b.source3;
            s.source4 = b.source4;
            s.source5 = b.source5;
            s.source1_charge_time = b.source1_charge_time;
            s.source2_charge_time = b.source2_charge_time;
            s.source3_charge_time = b.source3_charge_time;
            s.source4_charge_time = b.source4_charge_time;
            s.source5_charge_time = b.source5_charge_time;
            CityCount c = State.User.city_count;
            if (c != null)
            {
                s.source1_recover = c.source1_recover;
                s.source2_recover = c.source2_recover;
                s.source3_recover = c.source3_recover;
                s.source4_recover = c.source4_recover;
                s.source5_recover = c.source5_recover;
                s.source1_max = c.source1_max;
                s.source2_max = c.source2_max;
                s.source3_max = c.source3_max;
                s.source4_max = c.source4_max;
                s.source5_max = c.source5_max;
                s.source1_speed_percent = c.source1_speed_percent;
                s.source2_speed_percent = c.source2_speed_percent;
                s.source3_speed_percent = c.source3_speed_percent;
                s.source4_speed_percent = c.source4_speed_percent;
                s.source5_speed_percent = c.source5_speed_percent;
                s.source1_recover_from = c.source1_recover_from;
                s.source2_recover_from = c.source2_recover_from;
                s.source3_recover_from = c.source3_recover_from;
                s.source4_recover_from = c.source4_recover_from;
                s.source5_recover_from = c.source5_recover_from;
                s.city_cap = c.city_cap;
                s.upkeep = c.upkeep;
                s.city_score = c.city_score;
                s.reseach_score = c.reseach_score;
                s.army_score = c.army_score;
                s.building_score = c.building_score;
                s.mission_score = c.mission_score;
                s.defence_score = c.defence_score;
                s.hero_score = c.hero_score;
            }
            return s;
        }

        private void AllianceAddPackItem(int itemId, int num)
        {
            if (State.User.pack_info == null)
            {
                State.User.pack_info = new DBItemPack();
            }
            DBItemInfo item = State.User.pack_info.item_list.Find(p => p.item_id == itemId);
            if (item == null)
            {
                item = new DBItemInfo();
                item.item_id = itemId;
                State.User.pack_info.item_list.Add(item);
            }
            item.item_num += num;
        }

        private void AlliancePushCash()
        {
            CsInfo notice = new CsInfo();
            notice.cmd = CmdID.RspNoticeCashOrGoodsUpdate;
            notice.ext_info = new CsExtInfo();
            notice.ext_info.rsp_notice_cash_or_goods_update = new CmdRspNoticeCashOrGoodsUpdate();
            notice.ext_info.rsp_notice_cash_or_goods_update.cash = State.User.base_info.cash;
            Server.Push(notice);
        }

        private CsInfo AllianceMemberChange(int type, DBUnionUser user)
        {
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspUnionMemberChange;
            reply.rsp_union_member_change = new CmdRspUnionMemberChange();
            reply.rsp_union_member_change.type = type;
            reply.rsp_union_member_change.union_user = user;
            if (user == null)
            {
                reply.result = 1;
            }
            return reply;
        }

        /// <summary>A new alliance gift for the player's alliance (sent as a notice), e.g. after a member's purchase.</summary>
        public void AllianceGiveGift(int giftType)
        {
            if (State.Union == null)
            {
                return;
            }
            DBUnionGift gift = new DBUnionGift();
            gift.inst_id = ++allianceNextGiftId;
            gift.type = giftType;
            gift.create_time = (uint)State.Now;
            State.Union.union_gift_list.Add(gift);

            CsInfo notice = new CsInfo();
            notice.cmd = CmdID.RspNoticeAddUnionGift;
            notice.ext_info = new CsExtInfo();
            notice.ext_info.rsp_notice_add_union_gift = new CmdRspNoticeAddUnionGift();
            notice.ext_info.rsp_notice_add_union_gift.union_gift = gift;
            Server.Push(notice);
        }

        //----------------------------------------------------------------------
        //  Gifts
        //----------------------------------------------------------------------

        [Handles(CmdID.ReqGetUnionGiftHistory)]
        private CsInfo UnionGiftHistory(CsInfo request)
        {
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspGetUnionGiftHistory;
            reply.ext_info1 = new CsExtInfo1();
            reply.ext_info1.rsp_union_gift_history = new CmdRspGetUnionGiftHistory();
            foreach (DBUnionUserGift gift in State.Gifts.Values)
            {
                // Only opened gifts (with their awards) are history; unopened ones are in the
                // alliance's gift list.
                if (gift.award_list.Count > 0)
                {
                    reply.ext_info1.rsp_union_gift_history.gift_history.Add(gift);
                }
            }
            return reply;
        }

        /// <summary>Opens an unopened gift younger than a day: items by gift type, and resources.</summary>
        [Handles(CmdID.ReqGetUnionGift)]
        private CsInfo UnionGiftOpen(CsInfo request)
        {
            int instId = request.ext_info.req_get_union_gift.gift_inst_id;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspGetUnionGift;
            DBUnionGift gift = State.Union == null ? null : State.Union.union_gift_list.Find(p => p.inst_id == instId);
            DBUnionUserData userData = State.User.union_user_info;
            if (gift == null || userData == null || userData.union_gift.IndexOf(instId) != -1 || State.Now - (int)gift.create_time >= 86400)
            {
                reply.result = 1;
                return reply;
            }

            DBUnionUserGift opened = AllianceGiftAwards(gift);
            AllianceAddPackItem(opened.award_list[0].id, opened.award_list[0].param);
            State.User.base_info.source1 += (ulong)opened.award_list[1].param;
            userData.union_gift.Add(instId);
            State.Gifts[instId] = opened;

            reply.ext_info = new CsExtInfo();
            reply.ext_info.rsp_get_union_gift = new CmdRspGetUnionGift();
            reply.ext_info.rsp_get_union_gift.gift_award = opened;
            reply.ext_info.rsp_get_union_gift.source_change_info = AllianceSourceInfo();
            return reply;
        }

        /// <summary>Clears opened gifts and expired unopened ones from the history.</summary>
        [Handles(CmdID.ReqClearUnionGiftHistory)]
        private CsInfo UnionGiftClear(CsInfo request)
        {
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspClearUnionGiftHistory;
            reply.ext_info = new CsExtInfo();
            reply.ext_info.rsp_clear_union_gift_history = new CmdRspClearUnionGiftHistory();
            foreach (int instId in request.ext_info.req_clear_union_gift_history.inst_id_list)
            {
                DBUnionUserGift opened;
                bool isOpened = State.Gifts.TryGetValue(instId, out opened) && opened.award_list.Count > 0;
                DBUnionGift gift = State.Union == null ? null : State.Union.union_gift_list.Find(p => p.inst_id == instId);
                bool isExpired = gift != null && State.Now - (int)gift.create_time >= 86400;
                if (isOpened || isExpired)
                {
                    if (opened != null)
                    {
                        opened.clear_flag = 1;
                    }
                    // One player: a cleaned gift leaves the alliance's list too (a clear time would
                    // also hide the fresh unopened gifts that a clean leaves).
                    State.Gifts.Remove(instId);
                    if (gift != null)
                    {
                        State.Union.union_gift_list.Remove(gift);
                    }
                    reply.ext_info.rsp_clear_union_gift_history.inst_id_list.Add(instId);
                }
            }
            return reply;
        }

        //----------------------------------------------------------------------
        //  Members
        //----------------------------------------------------------------------

        /// <summary>Gives a shop item to a member; costs its shop price in cash.</summary>
        [Handles(CmdID.ReqUnionSendGift)]
        private CsInfo UnionSendGift(CsInfo request)
        {
            CmdReqUnionSendGift req = request.req_union_send_gift;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspUnionSendGift;
            int price = AllianceGoodsPrice(req.item_id);
            if (AllianceMember(req.user) == null || price < 0 || State.User.base_info.cash < price || req.user == State.User.base_info.uin)
            {
                reply.result = 1;
                return reply;
            }
            State.User.base_info.cash -= price;
            reply.rsp_union_send_gift = new CmdRspUnionSendGift();
            reply.rsp_union_send_gift.from_id = State.User.base_info.uin;
            reply.rsp_union_send_gift.recive_id = req.user;
            reply.rsp_union_send_gift.item_id = req.item_id;
            reply.rsp_union_send_gift.cash = State.User.base_info.cash;
            return reply;
        }

        [Handles(CmdID.ReqUnionChangeLevel)]
        private CsInfo UnionChangeLevel(CsInfo request)
        {
            CmdReqUnionChangeLevel req = request.req_union_change_level;
            int myRank = AllianceMyRank();
            DBUnionUser target = AllianceMember(req.user);
            if (myRank < 3 || target == null || target.user_level >= myRank || req.level < 1 || req.level >= myRank)
            {
                return AllianceMemberChange(1, null);
            }
            target.user_level = req.level;
            UserSimpleInfo info;
            if (State.Users.TryGetValue(target.user_id, out info))
            {
                info.rank = req.level;
            }
            return AllianceMemberChange(1, target);
        }

        [Handles(CmdID.ReqKickMember)]
        private CsInfo UnionKick(CsInfo request)
        {
            CmdReqKickMember req = request.req_kick_member;
            int myRank = AllianceMyRank();
            DBUnionUser target = AllianceMember(req.kick_user);
            if (myRank < 4 || target == null || target.user_level >= myRank)
            {
                return AllianceMemberChange(2, null);
            }
            State.Union.user_list.Remove(target);
            UserSimpleInfo info;
            if (State.Users.TryGetValue(target.user_id, out info))
            {
                info.union_id = 0;
                info.rank = 0;
            }
            Server.Log("expelled " + target.user_id + ": " + req.reason);
            return AllianceMemberChange(2, target);
        }

        /// <summary>Sends resources to a member; the player must own them.</summary>
        [Handles(CmdID.ReqUnionSourceHelp)]
        private CsInfo UnionSourceHelp(CsInfo request)
        {
            CmdReqUnionSourceHelp req = request.ext_info.req_union_source_help;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspUnionSourceHelp;
            DBBaseInfo b = State.User.base_info;
            int[] amounts = { req.source1, req.source2, req.source3, req.source4, req.source5 };
            ulong[] owned = { b.source1, b.source2, b.source3, b.source4, b.source5 };
            bool valid = AllianceMember(req.help_user) != null && req.help_user != b.uin;
            for (int i = 0; i < 5; i++)
            {
                if (amounts[i] < 0 || (ulong)amounts[i] > owned[i])
                {
                    valid = false;
                }
            }
            if (!valid)
            {
                reply.result = 1;
                return reply;
            }
            b.source1 -= (ulong)req.source1;
            b.source2 -= (ulong)req.source2;
            b.source3 -= (ulong)req.source3;
            b.source4 -= (ulong)req.source4;
            b.source5 -= (ulong)req.source5;
            reply.ext_info = new CsExtInfo();
            reply.ext_info.rsp_union_source_help = new CmdRspUnionSourceHelp();
            reply.ext_info.rsp_union_source_help.source_change_info = AllianceSourceInfo();
            return reply;
        }

        [Handles(CmdID.ReqGetUnionPos)]
        private CsInfo UnionPos(CsInfo request)
        {
            int uin = request.ext_info.req_get_union_pos.user_id;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspGetUnionPos;
            DBUnionUser member = AllianceMember(uin);
            if (member == null)
            {
                reply.result = 1;
                return reply;
            }
            MapCityNode node = new MapCityNode();
            node.id = uin;
            UserSimpleInfo info;
            node.name = State.Users.TryGetValue(uin, out info) ? info.name : string.Empty;
            node.union_id = State.Union.union_id;
            node.unionname = State.Union.union_nick;
            node.base_k = State.User.base_info.base_k;
            node.level = member.user_level;
            Position position = new Position();
            position.k = State.User.base_info.base_k;
            if (uin == State.User.base_info.uin && State.User.base_info.city_position != null)
            {
                position = State.User.base_info.city_position;
            }
            else
            {
                // Members live around the player's city, a few tiles apart.
                position.x = State.User.base_info.city_position.x + (uin % 7) * 3;
                position.y = State.User.base_info.city_position.y + (uin % 5) * 2;
            }
            node.position = position;
            reply.ext_info = new CsExtInfo();
            reply.ext_info.rsp_get_union_pos = new CmdRspGetUnionPos();
            reply.ext_info.rsp_get_union_pos.city_node = node;
            return reply;
        }

        //----------------------------------------------------------------------
        //  Message boards
        //----------------------------------------------------------------------

        [Handles(CmdID.ReqGetUnionComment)]
        private CsInfo UnionComments(CsInfo request)
        {
            AllianceEnsureSeeded();
            int unionId = request.ext_info.req_get_union_comment.union_id;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspGetUnionComment;
            if (AllianceSimpleInfo(unionId) == null)
            {
                reply.result = 1;
                return reply;
            }
            reply.ext_info = new CsExtInfo();
            reply.ext_info.rsp_get_union_comment = new CmdRspGetUnionComment();
            reply.ext_info.rsp_get_union_comment.union_id = unionId;
            reply.ext_info.rsp_get_union_comment.union_speak_info.AddRange(AllianceBoard(unionId));
            if (State.Union != null && State.Union.union_id == unionId)
            {
                State.Union.speak_num = AllianceBoard(unionId).Count;
                State.User.union_user_info.speak_num = State.Union.speak_num;
            }
            return reply;
        }

        [Handles(CmdID.ReqSendUnionComment)]
        private CsInfo UnionSendComment(CsInfo request)
        {
            AllianceEnsureSeeded();
            CmdReqSendUnionComment req = request.ext_info.req_send_union_comment;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspSendUnionComment;
            if (AllianceSimpleInfo(req.to_union_id) == null || string.IsNullOrEmpty(req.content))
            {
                reply.result = 1;
                return reply;
            }
            UnionSpeakInfo speak = AllianceSpeak(req.from_union_id, State.User.base_info.uin, req.content, State.Now);
            AllianceBoard(req.to_union_id).Add(speak);
            if (State.Union != null && State.Union.union_id == req.to_union_id)
            {
                State.Union.speak_num = AllianceBoard(req.to_union_id).Count;
                State.User.union_user_info.speak_num = State.Union.speak_num;
            }
            reply.ext_info = new CsExtInfo();
            reply.ext_info.rsp_send_union_comment = new CmdRspSendUnionComment();
            reply.ext_info.rsp_send_union_comment.union_speak_info = speak;
            return reply;
        }

        //----------------------------------------------------------------------
        //  Browsing, search, simple info
        //----------------------------------------------------------------------

        [Handles(CmdID.ReqGetUnionList)]
        private CsInfo UnionList(CsInfo request)
        {
            AllianceEnsureSeeded();
            int serverId = request.ext_info1.req_get_union_list.server_id;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspGetUnionList;
            reply.ext_info1 = new CsExtInfo1();
            reply.ext_info1.rsp_get_union_list = new CmdRspGetUnionList();
            foreach (UnionSimpleInfo info in AllianceAll())
            {
                if (info.union_server == serverId)
                {
                    reply.ext_info1.rsp_get_union_list.union_id_list.Add(info.union_id);
                }
            }
            return reply;
        }

        [Handles(CmdID.ReqSearchUnion)]
        private CsInfo UnionSearch(CsInfo request)
        {
            AllianceEnsureSeeded();
            string keyword = (request.req_search_union.name ?? string.Empty).Trim();
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspSearchUnion;
            reply.rsp_search_union = new CmdRspSearchUnion();
            foreach (UnionSimpleInfo info in AllianceAll())
            {
                string name = State.Union != null && State.Union.union_id == info.union_id ? State.Union.union_name : string.Empty;
                if (keyword.Length > 0 && (info.union_nick.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) != -1
                    || name.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) != -1))
                {
                    reply.rsp_search_union.union_id_list.Add(info.union_id);
                }
            }
            return reply;
        }

        private List<UnionSimpleInfo> AllianceAll()
        {
            List<UnionSimpleInfo> all = new List<UnionSimpleInfo>();
            if (State.Union != null)
            {
                all.Add(AllianceSimpleInfo(State.Union.union_id));
            }
            all.AddRange(allianceOthers.Values);
            return all;
        }

        [Handles(CmdID.ReqGetUnionSimpleInfo)]
        private CsInfo UnionSimpleInfos(CsInfo request)
        {
            AllianceEnsureSeeded();
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspGetUnionSimpleInfo;
            reply.ext_info = new CsExtInfo();
            reply.ext_info.rsp_get_union_simple_info = new CmdRspGetUnionSimpleInfo();
            foreach (int unionId in request.ext_info.req_get_union_simple_info.union_id_list)
            {
                UnionSimpleInfo info = AllianceSimpleInfo(unionId);
                if (info != null)
                {
                    reply.ext_info.rsp_get_union_simple_info.union_info_list.Add(info);
                }
            }
            return reply;
        }

        [Handles(CmdID.ReqGetUserSimpleInfo)]
        private CsInfo UserSimpleInfos(CsInfo request)
        {
            AllianceEnsureSeeded();
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspGetUserSimpleInfo;
            reply.ext_info = new CsExtInfo();
            reply.ext_info.rsp_get_user_simple_info = new CmdRspGetUserSimpleInfo();
            foreach (int uin in request.ext_info.req_get_user_simple_info.uin_list)
            {
                UserSimpleInfo info;
                if (State.Users.TryGetValue(uin, out info))
                {
                    DBUnionUser member = AllianceMember(uin);
                    if (member != null)
                    {
                        info.rank = member.user_level;
                    }
                    reply.ext_info.rsp_get_user_simple_info.user_info_list.Add(info);
                }
            }
            return reply;
        }

        //----------------------------------------------------------------------
        //  Joining and invitations
        //----------------------------------------------------------------------

        /// <summary>An application: an open alliance takes the player at once, another keeps it pending.</summary>
        [Handles(CmdID.ReqJoinUnion)]
        private CsInfo UnionJoin(CsInfo request)
        {
            AllianceEnsureSeeded();
            int unionId = request.req_join_union.union_id;
            UnionSimpleInfo target = AllianceSimpleInfo(unionId);
            DBUnionUserData userData = State.User.union_user_info;
            if (State.Union != null || target == null || target.union_member_num >= 100)
            {
                return AllianceJoinReply(1, false);
            }
            if (allianceOpen.IndexOf(unionId) != -1)
            {
                AllianceEnter(target);
                return AllianceJoinReply(0, true);
            }
            if (userData.join_union.IndexOf(unionId) == -1)
            {
                userData.join_union.Add(unionId);
            }
            return AllianceJoinReply(0, false);
        }

        [Handles(CmdID.ReqCancelJoin)]
        private CsInfo UnionCancelJoin(CsInfo request)
        {
            AllianceEnsureSeeded();
            State.User.union_user_info.join_union.Remove(request.ext_info.req_cancel_join.union_id);
            return AllianceJoinReply(0, false);
        }

        [Handles(CmdID.ReqAgreeInvite)]
        private CsInfo UnionAgreeInvite(CsInfo request)
        {
            AllianceEnsureSeeded();
            int unionId = request.req_agree_invite.union_id;
            DBUnionUserData userData = State.User.union_user_info;
            UnionSimpleInfo target = AllianceSimpleInfo(unionId);
            if (State.Union != null || target == null || userData.invite_union.IndexOf(unionId) == -1)
            {
                return AllianceJoinReply(1, false);
            }
            userData.invite_union.Remove(unionId);
            AllianceEnter(target);
            return AllianceJoinReply(0, true);
        }

        /// <summary>The player becomes a rank 1 member of an alliance (its other members are not modelled).</summary>
        private void AllianceEnter(UnionSimpleInfo target)
        {
            allianceOthers.Remove(target.union_id);
            DBUnionData union = new DBUnionData();
            union.union_id = target.union_id;
            union.union_name = target.union_nick;
            union.union_nick = target.union_nick;
            union.union_pic = target.union_pic;
            union.open_flag = allianceOpen.IndexOf(target.union_id) != -1 ? 1 : 0;
            State.Union = union;
            State.User.union_user_info.union_id = target.union_id;
            State.User.union_user_info.join_union.Clear();
            State.User.union_user_info.invite_union.Clear();

            DBUnionUser me = new DBUnionUser();
            me.user_id = State.User.base_info.uin;
            me.user_level = 1;
            union.user_list.Add(me);
            UserSimpleInfo info;
            if (State.Users.TryGetValue(me.user_id, out info))
            {
                info.union_id = union.union_id;
                info.rank = 1;
            }
        }

        private CsInfo AllianceJoinReply(int result, bool withUnion)
        {
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspNoticeJoin;
            reply.result = result;
            reply.rsp_notice_join = new CmdRspNoticeJoin();
            reply.rsp_notice_join.union_user_info = State.User.union_user_info;
            if (withUnion)
            {
                reply.rsp_notice_join.union_data = State.Union;
            }
            return reply;
        }

        //----------------------------------------------------------------------
        //  Help requests
        //----------------------------------------------------------------------

        /// <summary>The player asks for help on a timer (one open request per help type).</summary>
        [Handles(CmdID.ReqUnionNeedSpeed)]
        private CsInfo UnionNeedSpeed(CsInfo request)
        {
            CmdReqUnionNeedSpeed req = request.req_union_need_speed;
            int uin = State.User.base_info.uin;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspUnionSpeedListChange;
            if (State.Union == null)
            {
                reply.result = 1;
                return reply;
            }
            if (!State.Union.help_list.Exists(p => p.uin == uin && p.type == req.type))
            {
                UnionHelpInfo help = new UnionHelpInfo();
                help.inst = ++allianceNextHelpId;
                help.uin = uin;
                help.type = req.type;
                // One helper slot per other member, at most ten.
                help.max_num = Math.Min(10, Math.Max(1, State.Union.user_list.Count - 1));
                State.Union.help_list.Add(help);
            }
            return AllianceHelpReply(reply, 0);
        }

        /// <summary>The player helps each listed request once; 10 help points per help.</summary>
        [Handles(CmdID.ReqUnionSpeed)]
        private CsInfo UnionSpeed(CsInfo request)
        {
            int uin = State.User.base_info.uin;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspUnionSpeedListChange;
            if (State.Union == null)
            {
                reply.result = 1;
                return reply;
            }
            foreach (CSUnionSpeedInfo speed in request.req_union_speed.speed_info)
            {
                UnionHelpInfo help = State.Union.help_list.Find(p => p.inst == speed.help_inst && p.uin == speed.uin);
                if (help != null && help.uin != uin && help.uin_list.IndexOf(uin) == -1 && help.uin_list.Count < help.max_num)
                {
                    help.uin_list.Add(uin);
                    State.User.union_user_info.help_union_score += 10;
                }
            }
            return AllianceHelpReply(reply, uin);
        }

        private CsInfo AllianceHelpReply(CsInfo reply, int helper)
        {
            reply.rsp_union_speed_list_change = new CmdRspUnionSpeedListChange();
            reply.rsp_union_speed_list_change.help_list.AddRange(State.Union.help_list);
            reply.rsp_union_speed_list_change.helper = helper;
            reply.rsp_union_speed_list_change.help_score = State.User.union_user_info.help_union_score;
            return reply;
        }

        //----------------------------------------------------------------------
        //  Management
        //----------------------------------------------------------------------

        /// <summary>The leader hands over: the new leader gets rank 5, the old one 4 (both sent as member changes).</summary>
        [Handles(CmdID.ReqChangeLeader)]
        private CsInfo UnionChangeLeader(CsInfo request)
        {
            int uin = request.req_change_leader.user_id;
            DBUnionUser me = AllianceMember(State.User.base_info.uin);
            DBUnionUser target = AllianceMember(uin);
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspChangeLeader;
            if (me == null || me.user_level != 5 || target == null || target == me)
            {
                reply.result = 1;
                return reply;
            }
            target.user_level = 5;
            me.user_level = 4;
            State.Union.union_boss = uin;
            Server.Push(AllianceMemberChange(1, target));
            Server.Push(AllianceMemberChange(1, me));
            reply.rsp_change_leader = new CmdRspChangeLeader();
            reply.rsp_change_leader.user_id = uin;
            return reply;
        }

        [Handles(CmdID.ReqOpenUnion)]
        private CsInfo UnionOpen(CsInfo request)
        {
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspOpenUnion;
            if (State.Union == null || AllianceMyRank() < 4)
            {
                reply.result = 1;
                return reply;
            }
            State.Union.open_flag = request.ext_info.req_open_union.open_flag == 1 ? 1 : 0;
            reply.ext_info = new CsExtInfo();
            reply.ext_info.rsp_open_union = new CmdRspOpenUnion();
            reply.ext_info.rsp_open_union.open_flag = State.Union.open_flag;
            return reply;
        }

        /// <summary>Description (type 1) or logo (type 2, 100 cash); answered with the alliance's new data.</summary>
        [Handles(CmdID.ReqChangeUnionInfo)]
        private CsInfo UnionChangeInfo(CsInfo request)
        {
            CmdReqChangeUnionInfo req = request.ext_info.req_change_union_info;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspNoticeUnionInfoChange;
            if (State.Union == null || AllianceMyRank() < 4)
            {
                reply.result = 1;
                return reply;
            }
            if (req.type == 1)
            {
                string desc = req.desc ?? string.Empty;
                State.Union.desc = desc.Length > 500 ? desc.Substring(0, 500) : desc;
            }
            else if (req.type == 2)
            {
                if (State.User.base_info.cash < 100)
                {
                    reply.result = 1;
                    return reply;
                }
                State.User.base_info.cash -= 100;
                State.Union.union_pic = req.union_pic;
                AlliancePushCash();
            }
            else
            {
                reply.result = 1;
                return reply;
            }
            reply.ext_info = new CsExtInfo();
            reply.ext_info.rsp_notice_union_info_change = new CmdRspNoticeUnionInfoChange();
            reply.ext_info.rsp_notice_union_info_change.union_data = State.Union;
            return reply;
        }

        /// <summary>Cash price of a shop goods id (Resources/conf/conf_goods_c.xml beside the server); -1 when unknown.</summary>
        private int AllianceGoodsPrice(int goodsId)
        {
            string path = Path.Combine(AppContext.BaseDirectory, "Resources", "conf", "conf_goods_c.xml");
            if (!File.Exists(path))
            {
                return -1;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            foreach (XmlNode row in doc.SelectNodes("/Conf_Goods_Tab/Conf_Goods"))
            {
                XmlNode id = row.SelectSingleNode("id");
                XmlNode price = row.SelectSingleNode("goods_price");
                if (id != null && price != null && int.Parse(id.InnerText) == goodsId)
                {
                    return int.Parse(price.InnerText);
                }
            }
            return -1;
        }
    }
}

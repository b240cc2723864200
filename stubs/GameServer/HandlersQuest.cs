// Stand-in game server: quests, events, premium (VIP), kings and rankings, and the player's
// settings (push switches, account binding; the push device token is HandlersPlatform.cs's).
// - Quests (daily = mission type 1, alliance = 2, premium = 3): each quest runs for use_time seconds
//   once begun (one at a time per kind) on a timer of the kind's progress type (param = the quest's
//   instance id, sent as an unfinished RspProgressSpeed, so it can be sped up like a city timer);
//   once the timer has run out (a server timer, which then ends it with a finished timer notice) or been
//   sped to its end, the quest is done (status 2, sent as a mission-complete notice) and its award can be
//   taken; taking a premium quest's award adds to the premium score, and a score of 1000 brings the
//   premium award (sent as a mission-complete notice). Refreshing a kind replaces its quests not begun;
//   it uses the kind's refresh item (21, 22, 23) when the player owns one, else 50 cash.
// - Events: a kingdom event running now (type 1, with an alliance part and opposing kingdoms) and a
//   personal event starting in two hours (type 2); the player's and the members' points are in the
//   login data.
// - Premium: the player's premium data (ReqGetVipInfo).
// SeedAreas1 puts the quests, events, bookmarks and empty pay orders into the login data; the
// handlers also call it, for a state made without it.
using System;
using System.Collections.Generic;
using chat;
using data;

namespace GameServer
{
    public partial class GameHandlers
    {
        private int questNextInst = 1000;

        /// <summary>Adds what the area's jobs need to a fresh player state (only what is missing).</summary>
        public static void SeedAreas1(PlayerState state)
        {
            int now = state.Now;
            CUserData user = state.User;

            if (user.pay == null)
            {
                user.pay = new DBPay();
            }
            if (user.pay.google_pay_info_list == null)
            {
                user.pay.google_pay_info_list = new PayInfo();
            }
            if (user.pay.ios_pay_info_list == null)
            {
                user.pay.ios_pay_info_list = new PayInfo();
            }

            if (user.bookmark_info == null)
            {
                user.bookmark_info = new DBBookmarkInfo();
                user.bookmark_info.max_num = 50;
            }

            // The city seed may have made the mission data already (base quests only).
            if (user.mission_info == null || user.mission_info.single_mission == null)
            {
                DBMissionData missions = user.mission_info ?? new DBMissionData();
                missions.single_mission = new DBSpecialMissionData();
                missions.union_mission = new DBSpecialMissionData();
                missions.vip_mission = new DBVipMissionData();
                int inst = 0;
                int[] levels = { 1, 2, 3 };
                foreach (int level in levels)
                {
                    missions.single_mission.union_mission_list.Add(QuestNew(++inst, level));
                    missions.union_mission.union_mission_list.Add(QuestNew(100 + inst, level));
                }
                missions.vip_mission.union_mission_list.Add(QuestNew(201, 2));
                missions.vip_mission.union_mission_list.Add(QuestNew(202, 4));
                missions.single_mission.round_begin_time = (uint)now;
                missions.union_mission.round_begin_time = (uint)now;
                missions.vip_mission.round_begin_time = (uint)now;
                missions.vip_mission.vip_count = 300;
                missions.vip_mission.score_begin_time = (uint)(now - 3600);
                user.mission_info = missions;
            }

            if (user.event_info == null)
            {
                user.event_info = new GameEventInfo();
                OnceEventInfo kingdom = new OnceEventInfo();
                kingdom.event_id = 11;
                kingdom.event_type = 1;
                kingdom.point = 650;
                kingdom.end_time = (uint)(now - 3600 + 86400);
                user.event_info.event_info.Add(kingdom);
                if (state.Union != null)
                {
                    ulong[] points = { 650, 900, 300, 0 };
                    for (int i = 0; i < state.Union.user_list.Count && i < points.Length; i++)
                    {
                        if (points[i] > 0)
                        {
                            DBUserEventInfo memberPoints = new DBUserEventInfo();
                            memberPoints.event_type = 1;
                            memberPoints.point = points[i];
                            memberPoints.end_time = kingdom.end_time;
                            state.Union.user_list[i].event_info.Add(memberPoints);
                        }
                    }
                }
            }
        }

        private static DBSpecialMission QuestNew(int inst, int level)
        {
            DBSpecialMission quest = new DBSpecialMission();
            quest.inst_id = inst;
            quest.level = level;
            quest.use_time = 600 * level;
            AwardInfo award = new AwardInfo();
            award.type = AwardType.AWARD_ITEM;
            award.id = 101 + (level - 1) % 5;
            award.param = level;
            quest.award_list.Add(award);
            return quest;
        }

        /// <summary>The quests of mission type 1-3; null for another type, or alliance quests without an alliance.</summary>
        private List<DBSpecialMission> QuestList(int type)
        {
            SeedAreas1(State);
            DBMissionData missions = State.User.mission_info;
            if (type == 1) return missions.single_mission.union_mission_list;
            if (type == 2) return State.Union == null ? null : missions.union_mission.union_mission_list;
            if (type == 3) return missions.vip_mission.union_mission_list;
            return null;
        }

        /// <summary>Sets the kind's running quest (0: none); with bCompleted one more quest is done.</summary>
        private void QuestSetDoing(int type, int instId, bool bCompleted)
        {
            DBMissionData missions = State.User.mission_info;
            if (type == 3)
            {
                missions.vip_mission.doing_mission = instId;
                if (bCompleted) missions.vip_mission.complete_num++;
            }
            else
            {
                DBSpecialMissionData kind = type == 1 ? missions.single_mission : missions.union_mission;
                kind.doing_mission = instId;
                if (bCompleted) kind.complete_num++;
            }
        }

        private void QuestSetRound(int type)
        {
            DBMissionData missions = State.User.mission_info;
            if (type == 1) missions.single_mission.round_begin_time = (uint)State.Now;
            else if (type == 2) missions.union_mission.round_begin_time = (uint)State.Now;
            else missions.vip_mission.round_begin_time = (uint)State.Now;
        }

        /// <summary>The running timer of a begun quest, null once it has ended.</summary>
        private ProgressInfo QuestTimer(int type, int instId)
        {
            ProgressType timerType = type == 1 ? ProgressType.DayMissionProgress : type == 2 ? ProgressType.UnionMissionProgress : ProgressType.VipMissionProgress;
            return State.User.progress_info.progress_info.Find(p => p.type == timerType && p.param == instId.ToString());
        }

        private bool QuestDone(int type, DBSpecialMission quest)
        {
            if (quest.status != 1)
            {
                return quest.status == 2;
            }
            ProgressInfo timer = QuestTimer(type, quest.inst_id);
            return timer == null || CityLeft(timer, State.Now) <= 0;
        }

        /// <summary>Marks each begun quest whose timer has run out done, ends its timer (the finished timer
        /// notice) and sends the mission-complete notice.</summary>
        private void QuestSettle()
        {
            bool done = false;
            for (int type = 1; type <= 3; type++)
            {
                List<DBSpecialMission> list = QuestList(type);
                if (list == null) continue;
                foreach (DBSpecialMission quest in list)
                {
                    if (quest.status == 1 && QuestDone(type, quest))
                    {
                        quest.status = 2;
                        done = true;
                        ProgressInfo timer = QuestTimer(type, quest.inst_id);
                        if (timer != null)
                        {
                            CsInfo timerNotice = new CsInfo();
                            timerNotice.cmd = CmdID.RspProgressSpeed;
                            timerNotice.rsp_progress_speed = CityFinish(timer);
                            Server.Push(timerNotice);
                        }
                    }
                }
            }
            if (done)
            {
                Server.Push(QuestCompleteNotice());
            }
        }

        private CsInfo QuestCompleteNotice()
        {
            CsInfo notice = new CsInfo();
            notice.cmd = CmdID.RspNoticeMissionComplete;
            notice.ext_info1 = new CsExtInfo1();
            notice.ext_info1.rsp_notice_mission_complete = new CmdRspNoticeMissionComplete();
            notice.ext_info1.rsp_notice_mission_complete.mission_info = State.User.mission_info;
            return notice;
        }

        private CsInfo QuestReply(CmdID cmd, int result)
        {
            CsInfo reply = new CsInfo();
            reply.cmd = cmd;
            reply.result = result;
            return reply;
        }

        [Handles(CmdID.ReqMissionBegin)]
        private CsInfo QuestBegin(CsInfo request)
        {
            CmdReqMissionBegin req = request.req_mission_begin;
            List<DBSpecialMission> list = QuestList(req.type);
            DBSpecialMission quest = list == null ? null : list.Find(p => p.inst_id == req.inst_id);
            bool busy = list != null && list.Exists(p => p.status == 1 && !QuestDone(req.type, p));
            if (quest == null || quest.status != 0 || busy)
            {
                return QuestReply(CmdID.RspMissionBegin, 1);
            }
            quest.status = 1;
            quest.begin_time = (uint)State.Now;
            QuestSetDoing(req.type, quest.inst_id, false);
            if (State.User.progress_info == null)
            {
                State.User.progress_info = new DBProgress();
            }
            ProgressInfo timer = new ProgressInfo();
            timer.progress_inst = ++State.User.progress_info.base_inst;
            timer.type = req.type == 1 ? ProgressType.DayMissionProgress : req.type == 2 ? ProgressType.UnionMissionProgress : ProgressType.VipMissionProgress;
            timer.begin = quest.begin_time;
            timer.totaltime = (uint)quest.use_time;
            timer.param = quest.inst_id.ToString();
            State.User.progress_info.progress_info.Add(timer);
            CsInfo timerNotice = new CsInfo();
            timerNotice.cmd = CmdID.RspProgressSpeed;
            timerNotice.rsp_progress_speed = new CmdRspProgressSpeed();
            timerNotice.rsp_progress_speed.progress_info = timer;
            Server.Push(timerNotice);
            Server.After(quest.use_time, QuestSettle);
            CsInfo reply = QuestReply(CmdID.RspMissionBegin, 0);
            reply.rsp_mission_begin = new CmdRspMissionBegin();
            reply.rsp_mission_begin.mission_info = State.User.mission_info;
            return reply;
        }

        /// <summary>Takes the award of a finished quest; the quest leaves the list.</summary>
        [Handles(CmdID.ReqMissionGift)]
        private CsInfo QuestAward(CsInfo request)
        {
            CmdReqMissionGift req = request.req_mission_gift;
            List<DBSpecialMission> list = QuestList(req.type);
            DBSpecialMission quest = list == null ? null : list.Find(p => p.inst_id == req.inst_id);
            if (quest == null || !QuestDone(req.type, quest))
            {
                return QuestReply(CmdID.RspMissionGift, 1);
            }
            ProgressInfo timer = QuestTimer(req.type, quest.inst_id);
            if (timer != null)
            {
                State.User.progress_info.progress_info.Remove(timer);
                CsInfo timerNotice = new CsInfo();
                timerNotice.cmd = CmdID.RspProgressSpeed;
                timerNotice.rsp_progress_speed = new CmdRspProgressSpeed();
                timerNotice.rsp_progress_speed.progress_info = timer;
                timerNotice.rsp_progress_speed.finished = 1;
                Server.Push(timerNotice);
            }
            list.Remove(quest);
            QuestSetDoing(req.type, 0, true);
            foreach (AwardInfo award in quest.award_list)
            {
                if (award.type == AwardType.AWARD_ITEM)
                {
                    AllianceAddPackItem(award.id, award.param);
                }
            }
            State.User.base_info.source1 += (ulong)(500 * quest.level);

            if (req.type == 3)
            {
                DBVipMissionData vip = State.User.mission_info.vip_mission;
                vip.vip_count += 100 * quest.level;
                if (vip.vip_count >= 1000)
                {
                    vip.vip_count -= 1000;
                    AwardInfo vipAward = new AwardInfo();
                    vipAward.type = AwardType.AWARD_ITEM;
                    vipAward.id = 203;
                    vipAward.param = 1;
                    AllianceAddPackItem(vipAward.id, vipAward.param);
                    CsInfo notice = QuestCompleteNotice();
                    notice.ext_info1.rsp_notice_mission_complete.vip_award_list.Add(vipAward);
                    Server.Push(notice);
                }
            }

            CsInfo reply = QuestReply(CmdID.RspMissionGift, 0);
            reply.rsp_mission_gift = new CmdRspMissionGift();
            reply.rsp_mission_gift.award_list.AddRange(quest.award_list);
            reply.rsp_mission_gift.source_change_info = AllianceSourceInfo();
            reply.rsp_mission_gift.mission_info = State.User.mission_info;
            return reply;
        }

        /// <summary>New quests for those not begun; uses the kind's refresh item, or 50 cash without one.</summary>
        [Handles(CmdID.ReqMissionRefresh)]
        private CsInfo QuestRefresh(CsInfo request)
        {
            int type = request.req_mission_refresh.type;
            List<DBSpecialMission> list = QuestList(type);
            if (list == null)
            {
                return QuestReply(CmdID.RspMissionRefresh, 1);
            }
            int itemId = 20 + type;
            DBItemInfo item = State.User.pack_info == null ? null : State.User.pack_info.item_list.Find(p => p.item_id == itemId && p.item_num > 0);
            if (item != null)
            {
                item.item_num--;
            }
            else if (State.User.base_info.cash >= 50)
            {
                State.User.base_info.cash -= 50;
            }
            else
            {
                return QuestReply(CmdID.RspMissionRefresh, 1);
            }
            // The client learns its cash and the refresh item left from this notice.
            CsInfo notice = new CsInfo();
            notice.cmd = CmdID.RspNoticeCashOrGoodsUpdate;
            notice.ext_info = new CsExtInfo();
            notice.ext_info.rsp_notice_cash_or_goods_update = new CmdRspNoticeCashOrGoodsUpdate();
            notice.ext_info.rsp_notice_cash_or_goods_update.cash = State.User.base_info.cash;
            if (item != null)
            {
                notice.ext_info.rsp_notice_cash_or_goods_update.item_list.Add(item);
            }
            Server.Push(notice);

            int replaced = list.RemoveAll(p => p.status == 0);
            for (int i = 0; i < replaced; i++)
            {
                questNextInst++;
                list.Add(QuestNew(questNextInst, 1 + questNextInst % 5));
            }
            QuestSetRound(type);
            CsInfo reply = QuestReply(CmdID.RspMissionRefresh, 0);
            reply.rsp_mission_refresh = new CmdRspMissionRefresh();
            reply.rsp_mission_refresh.mission_info = State.User.mission_info;
            return reply;
        }

        //----------------------------------------------------------------------
        //  Events
        //----------------------------------------------------------------------

        private int EventStart()
        {
            SeedAreas1(State);
            return (int)State.User.event_info.event_info[0].end_time - 86400;
        }

        [Handles(CmdID.ReqGetEventList)]
        private CsInfo EventList(CsInfo request)
        {
            int start = EventStart();
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspGetEventList;
            reply.ext_info1 = new CsExtInfo1();
            reply.ext_info1.rsp_get_event_list = new CmdRspGetEventList();

            EventBaseInfo kingdom = new EventBaseInfo();
            kingdom.type = 1;
            kingdom.begin_time = (uint)start;
            kingdom.total_time = 86400;
            kingdom.status = 2;
            reply.ext_info1.rsp_get_event_list.event_base_info.Add(kingdom);

            EventBaseInfo personal = new EventBaseInfo();
            personal.type = 2;
            personal.begin_time = (uint)(State.Now + 7200);
            personal.total_time = 86400;
            personal.status = 1;
            reply.ext_info1.rsp_get_event_list.event_base_info.Add(personal);
            return reply;
        }

        [Handles(CmdID.ReqGetEventInfo)]
        private CsInfo EventDetail(CsInfo request)
        {
            EventStart();
            int type = request.ext_info1.req_get_event_info.event_type;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspGetEventInfo;
            if (type != 1 && type != 2)
            {
                reply.result = 1;
                return reply;
            }
            EventInfo info = new EventInfo();
            info.event_id = type == 1 ? 11 : 12;
            info.type = type;
            info.diff_type = type;
            info.point_type.Add(1);
            info.point_type.Add(2);
            info.point_ratio.Add(10);
            info.point_ratio.Add(20);
            info.person_event_info = new PersonEventInfo();
            info.person_event_info.point_section.AddRange(new int[] { 100, 500, 1000 });
            info.person_event_info.prize.AddRange(new int[] { 1, 2, 3 });
            info.person_event_info.rank_gift.AddRange(new int[] { 3, 2 });
            info.person_event_info.rank_section.Add(EventSection(1, 1));
            info.person_event_info.rank_section.Add(EventSection(2, 10));
            if (type == 1)
            {
                info.union_event_info = new UnionEventInfo();
                info.union_event_info.union_point_section.AddRange(new int[] { 1000, 5000 });
                info.union_event_info.union_prize.AddRange(new int[] { 1, 2 });
                info.union_event_info.union_rank_prize.AddRange(new int[] { 3, 2 });
                info.union_event_info.rank_section.Add(EventSection(1, 1));
                info.union_event_info.rank_section.Add(EventSection(2, 5));
                info.VSServer.Add(State.User.base_info.base_k);
                info.VSServer.Add(State.User.base_info.base_k + 1);
            }
            reply.ext_info1 = new CsExtInfo1();
            reply.ext_info1.rsp_get_event_info = new CmdRspGetEventInfo();
            reply.ext_info1.rsp_get_event_info.event_info = info;
            return reply;
        }

        private static RankSection EventSection(int min, int max)
        {
            RankSection section = new RankSection();
            section.min = min;
            section.max = max;
            return section;
        }

        //----------------------------------------------------------------------
        //  Premium
        //----------------------------------------------------------------------

        private CsInfo VipReply(CmdID cmd)
        {
            CsInfo reply = new CsInfo();
            reply.cmd = cmd;
            reply.ext_info1 = new CsExtInfo1();
            return reply;
        }

        [Handles(CmdID.ReqGetVipInfo)]
        private CsInfo VipInfo(CsInfo request)
        {
            CsInfo reply = VipReply(CmdID.RspGetVipInfo);
            reply.ext_info1.rsp_get_vip_info = new CmdRspGetVipInfo();
            reply.ext_info1.rsp_get_vip_info.vip_info = State.User.vip_info;
            reply.ext_info1.rsp_get_vip_info.source_change_info = AllianceSourceInfo();
            return reply;
        }

        //----------------------------------------------------------------------
        //  Kings and rankings
        //----------------------------------------------------------------------

        /// <summary>The kingdom's king (the alliance's second member) and the title holders.</summary>
        [Handles(CmdID.ReqKing)]
        private CsInfo Kings(CsInfo request)
        {
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspKing;
            reply.ext_info1 = new CsExtInfo1();
            reply.ext_info1.rsp_king = new CmdRspKing();
            reply.ext_info1.rsp_king.k = State.User.base_info.base_k;
            KingInfo king = new KingInfo();
            king.k = State.User.base_info.base_k;
            king.uin = 10002;
            reply.ext_info1.rsp_king.king_list.Add(king);
            TitleInfo title = new TitleInfo();
            title.title_id = 1;
            title.own = 10003;
            reply.ext_info1.rsp_king.title_list.Add(title);
            TitleInfo mine = new TitleInfo();
            mine.title_id = 2;
            mine.own = State.User.base_info.uin;
            reply.ext_info1.rsp_king.title_list.Add(mine);
            return reply;
        }

        /// <summary>A ranking of every known player by score, best first.</summary>
        [Handles(CmdID.ReqSpecialRank)]
        private CsInfo SpecialRank(CsInfo request)
        {
            AllianceEnsureSeeded();
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspSpecialRank;
            reply.ext_info1 = new CsExtInfo1();
            reply.ext_info1.rsp_special_rank = new CmdRspSpecialRank();
            reply.ext_info1.rsp_special_rank.rank_id = request.ext_info1.req_special_rank.rank_id;
            List<UserSimpleInfo> players = new List<UserSimpleInfo>(State.Users.Values);
            players.Sort((a, b) => b.score.CompareTo(a.score));
            foreach (UserSimpleInfo player in players)
            {
                UnionRankInfo rank = new UnionRankInfo();
                rank.uin = player.uin;
                rank.point = (int)player.score;
                reply.ext_info1.rsp_special_rank.rank_list.Add(rank);
            }
            return reply;
        }

        //----------------------------------------------------------------------
        //  Settings: push switches, account binding
        //----------------------------------------------------------------------

        /// <summary>The player's push switches; the client waits for no answer.</summary>
        [Handles(CmdID.ReqPushOnOff)]
        private CsInfo PushOnOff(CsInfo request)
        {
            State.User.base_info.push_flag = request.ext_info1.req_push_on_off.push_flag;
            Server.Log("push switches " + request.ext_info1.req_push_on_off.param);
            return null;
        }

        /// <summary>Binds the guest game to an account name (not one already used, here the same name twice).</summary>
        [Handles(CmdID.ReqRegist)]
        private CsInfo Regist(CsInfo request)
        {
            CmdReqRegist req = request.ext_info1.req_regist;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspRegist;
            if (!string.IsNullOrEmpty(State.LoginName) || string.IsNullOrEmpty(req.login_name) || string.IsNullOrEmpty(req.password))
            {
                reply.result = 1;
                return reply;
            }
            State.LoginName = req.login_name;
            reply.ext_info1 = new CsExtInfo1();
            reply.ext_info1.rsp_regist = new CmdRspRegist();
            reply.ext_info1.rsp_regist.login_name = req.login_name;
            return reply;
        }
    }
}

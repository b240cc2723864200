// Stand-in game server: mail handlers — the mailbox list (paged, newest first), a report's detail,
// read mark, save, delete, send; plus map bookmarks (add, delete). Mailbox types: 1 player mail,
// 2 system message, 3 report. The mails are kept here, seeded on first use: a player mail with a
// map position, two system messages (welcome, alliance notice), and battle, monster, missile and
// scout reports whose details (MailDesc) are built here.
using System.Collections.Generic;
using data;

namespace GameServer
{
    public partial class GameHandlers
    {
        private readonly List<DBMail> mails = new List<DBMail>();

        private readonly Dictionary<int, MailDesc> mailDescs = new Dictionary<int, MailDesc>();

        private bool mailSeeded;
        private int mailNextInst = 100;

        private void MailEnsureSeeded()
        {
            if (mailSeeded)
            {
                return;
            }
            mailSeeded = true;
            int now = State.Now;
            string me = State.User.base_info.user_name;

            DBMail player = MailNew(1, 10002, "Mira", 0, now - 3000);
            player.title = "Rally";
            player.content = "Meet me at the rally point.";
            BookmarkInfo mark = new BookmarkInfo();
            mark.intst_id = 1;
            mark.type = 1;
            mark.title = "Rally point";
            mark.position = MailPosition(State.User.base_info.base_k, 130, 150);
            player.bookmark_list.Add(mark);

            MailNew(2, 0, string.Empty, 1, now - 86000).param.Add(me);
            MailNew(2, 0, string.Empty, 3, now - 40000).param.Add(State.Union != null ? State.Union.union_name : string.Empty);

            DBMail battle = MailNew(3, 0, string.Empty, 2, now - 2000);
            battle.param.Add("com@res11");
            mailDescs[battle.inst_id] = MailBattleDesc(me);

            DBMail monster = MailNew(3, 0, string.Empty, 2, now - 1500);
            mailDescs[monster.inst_id] = MailMonsterDesc(me);

            DBMail missile = MailNew(3, 0, string.Empty, 43, now - 1000);
            missile.param.Add("Dorn");
            mailDescs[missile.inst_id] = MailMissileDesc(me);

            DBMail scout = MailNew(3, 0, string.Empty, 2, now - 500);
            MailDesc scoutDesc = new MailDesc();
            scoutDesc.type = 4;
            mailDescs[scout.inst_id] = scoutDesc;
        }

        private DBMail MailNew(int type, int from, string fromName, int messageId, int time)
        {
            DBMail mail = new DBMail();
            mail.inst_id = ++mailNextInst;
            mail.type = type;
            mail.uid_from = from;
            mail.from_name = fromName;
            mail.message_id = messageId;
            mail.send_time = (uint)time;
            mails.Add(mail);
            return mail;
        }

        private static Position MailPosition(int k, int x, int y)
        {
            Position p = new Position();
            p.k = k;
            p.x = x;
            p.y = y;
            return p;
        }

        private FightResult MailSide(int id, string name, int army, int die, int k, int x, int y)
        {
            FightResult side = new FightResult();
            side.id = id;
            side.name = name;
            side.city_name = name;
            side.union_nick = string.Empty;
            side.union_name = string.Empty;
            side.hero_name = string.Empty;
            side.pos = MailPosition(k, x, y);
            side.total_army = army;
            side.total_die = die;
            side.lose_score = die * 10;
            return side;
        }

        private MailDesc MailBattleDesc(string me)
        {
            MailDesc desc = new MailDesc();
            desc.type = 1;
            FightData fight = new FightData();
            fight.win_flag = 1;
            fight.fight_pos = MailPosition(State.User.base_info.base_k, 140, 160);
            fight.attack_result = MailSide(State.User.base_info.uin, me, 900, 120, State.User.base_info.base_k, 120, 140);
            fight.defence_result = MailSide(10012, "Corr", 600, 410, State.User.base_info.base_k, 140, 160);
            fight.rob_source1 = 5000;
            fight.rob_source3 = 1200;
            desc.fight_data = fight;
            return desc;
        }

        private MailDesc MailMonsterDesc(string me)
        {
            MailDesc desc = new MailDesc();
            desc.type = 7;
            MonsteFightData fight = new MonsteFightData();
            fight.user_id = State.User.base_info.uin;
            fight.user_name = me;
            fight.monster_id = 1;
            fight.hero_xp = 120;
            fight.monster_ncur_hp = 700;
            fight.monster_nloss_hp = 300;
            fight.monster_cur_hp = 700;
            fight.monster_loss_hp = 300;
            ArmyResult army = new ArmyResult();
            army.type = 1;
            army.armyleft = 480;
            army.armylose = 20;
            fight.army_result.Add(army);
            AwardInfo award = new AwardInfo();
            award.type = AwardType.AWARD_ITEM;
            award.id = 101;
            award.param = 1;
            fight.award_info.Add(award);
            desc.monste_fight_result = fight;
            return desc;
        }

        private MailDesc MailMissileDesc(string me)
        {
            MailDesc desc = new MailDesc();
            desc.type = 2;
            MissileFightData fight = new MissileFightData();
            fight.fight_pos = MailPosition(State.User.base_info.base_k, 150, 170);
            MissileResult attack = new MissileResult();
            attack.id = State.User.base_info.uin;
            attack.name = me;
            attack.city_name = me;
            attack.union_nick = string.Empty;
            attack.union_name = string.Empty;
            attack.pos = MailPosition(State.User.base_info.base_k, 120, 140);
            attack.total_army = 1;
            attack.user_result = new UserMissileResult();
            attack.user_result.user_name = me;
            MissileResult defence = new MissileResult();
            defence.id = 10003;
            defence.name = "Dorn";
            defence.city_name = "Dorn";
            defence.union_nick = string.Empty;
            defence.union_name = string.Empty;
            defence.pos = MailPosition(State.User.base_info.base_k, 150, 170);
            defence.total_army = 300;
            defence.total_die = 90;
            defence.user_result = new UserMissileResult();
            defence.user_result.user_name = "Dorn";
            defence.research_buf.Add(new BuffResult { buff_id = 5, buff_param = 10 });
            fight.attack_result = attack;
            fight.defence_result = defence;
            fight.destory_energy = 40;
            fight.energy_left = 60;
            desc.missile_fight_result = fight;
            return desc;
        }

        private DBMail MailFind(int type, int instId)
        {
            return mails.Find(p => p.inst_id == instId && (type == 0 || p.type == type));
        }

        /// <summary>Mails begin_index..end_index (1-based) of the mailbox type (0 = all), newest first.</summary>
        [Handles(CmdID.ReqGetMailSimpleInfo)]
        private CsInfo MailList(CsInfo request)
        {
            MailEnsureSeeded();
            CmdReqGetMailSimpleInfo req = request.ext_info.req_get_mail_simple_info;
            List<DBMail> box = mails.FindAll(p => req.type == 0 || p.type == req.type);
            box.Sort((a, b) => b.send_time.CompareTo(a.send_time));
            int begin = req.begin_index < 1 ? 1 : req.begin_index;
            int end = req.end_index < begin ? begin : req.end_index;

            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspGetMailSimpleInfo;
            reply.ext_info = new CsExtInfo();
            reply.ext_info.rsp_get_mail_simple_info = new CmdRspGetMailSimpleInfo();
            reply.ext_info.rsp_get_mail_simple_info.begin_index = begin;
            reply.ext_info.rsp_get_mail_simple_info.total_num = box.Count;
            for (int i = begin - 1; i < end && i < box.Count; i++)
            {
                reply.ext_info.rsp_get_mail_simple_info.mail_list.Add(box[i]);
            }
            Server.Log("mail list " + begin + ".." + end + ": " + reply.ext_info.rsp_get_mail_simple_info.mail_list.Count + " of " + box.Count);
            return reply;
        }

        [Handles(CmdID.ReqGetMailDesc)]
        private CsInfo MailDetail(CsInfo request)
        {
            MailEnsureSeeded();
            CmdReqGetMailDesc req = request.ext_info.req_get_mail_desc;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspGetMailDesc;
            MailDesc desc;
            if (MailFind(req.type, req.inst_id) == null || !mailDescs.TryGetValue(req.inst_id, out desc))
            {
                reply.result = 1;
                return reply;
            }
            reply.ext_info = new CsExtInfo();
            reply.ext_info.rsp_get_mail_desc = new CmdRspGetMailDesc();
            reply.ext_info.rsp_get_mail_desc.inst_id = req.inst_id;
            reply.ext_info.rsp_get_mail_desc.mail_desc = desc;
            return reply;
        }

        /// <summary>Marks a mail read; the client marks it at once and waits for no answer.</summary>
        [Handles(CmdID.ReqMarkMail)]
        private CsInfo MailRead(CsInfo request)
        {
            MailEnsureSeeded();
            CmdReqMarkMail req = request.ext_info.req_mark_mail;
            DBMail mail = MailFind(req.type, req.inst_id);
            if (mail != null)
            {
                mail.read_flag = 1;
            }
            return null;
        }

        [Handles(CmdID.ReqSaveMail)]
        private CsInfo MailSave(CsInfo request)
        {
            MailEnsureSeeded();
            CmdReqSaveMail req = request.ext_info.req_save_mail;
            DBMail mail = MailFind(req.type, req.inst_id);
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspSaveMail;
            if (mail == null)
            {
                reply.result = 1;
                return reply;
            }
            mail.save_flag = 1;
            reply.ext_info = new CsExtInfo();
            reply.ext_info.rsp_save_mail = new CmdRspSaveMail();
            reply.ext_info.rsp_save_mail.type = mail.type;
            reply.ext_info.rsp_save_mail.inst_id = mail.inst_id;
            return reply;
        }

        /// <summary>Deletes the listed mails of one mailbox type; answers with the ones deleted.</summary>
        [Handles(CmdID.ReqDelMail)]
        private CsInfo MailDelete(CsInfo request)
        {
            MailEnsureSeeded();
            CmdReqDelMail req = request.ext_info.req_del_mail;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspDelMail;
            reply.ext_info = new CsExtInfo();
            reply.ext_info.rsp_del_mail = new CmdRspDelMail();
            reply.ext_info.rsp_del_mail.type = req.type;
            foreach (int instId in req.index)
            {
                DBMail mail = MailFind(req.type, instId);
                if (mail != null)
                {
                    mails.Remove(mail);
                    mailDescs.Remove(instId);
                    reply.ext_info.rsp_del_mail.index.Add(instId);
                }
            }
            if (reply.ext_info.rsp_del_mail.index.Count == 0)
            {
                reply.result = 1;
            }
            return reply;
        }

        /// <summary>A mail to a known player; one to the player itself lands in its own box (with a new-mail notice).</summary>
        [Handles(CmdID.ReqSendMail)]
        private CsInfo MailSend(CsInfo request)
        {
            MailEnsureSeeded();
            CmdReqSendMail req = request.ext_info.req_send_mail;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspSendMail;
            if (!State.Users.ContainsKey(req.to_uin) || string.IsNullOrEmpty(req.content))
            {
                reply.result = 1;
                return reply;
            }
            if (req.to_uin == State.User.base_info.uin)
            {
                DBMail mail = MailNew(1, State.User.base_info.uin, State.User.base_info.user_name, 0, State.Now);
                mail.title = req.title;
                mail.content = req.content;
                CsInfo notice = new CsInfo();
                notice.cmd = CmdID.RspNoticeMailChange;
                Server.Push(notice);
            }
            Server.Log("mail to " + req.to_uin + ": " + req.title);
            return reply;
        }

        //----------------------------------------------------------------------
        //  Map bookmarks
        //----------------------------------------------------------------------

        [Handles(CmdID.ReqAddBookmark)]
        private CsInfo BookmarkAdd(CsInfo request)
        {
            BookmarkInfo mark = request.ext_info1.req_add_bookmark.bookmark_info;
            if (State.User.bookmark_info == null)
            {
                State.User.bookmark_info = new DBBookmarkInfo();
                State.User.bookmark_info.max_num = 50;
            }
            DBBookmarkInfo marks = State.User.bookmark_info;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspAddBookmark;
            if (mark == null || mark.position == null || marks.bookmark_info_list.Count >= marks.max_num)
            {
                reply.result = 1;
                return reply;
            }
            mark.intst_id = ++marks.inst_id;
            marks.bookmark_info_list.Add(mark);
            reply.ext_info1 = new CsExtInfo1();
            reply.ext_info1.rsp_add_bookmark = new CmdRspAddBookmark();
            reply.ext_info1.rsp_add_bookmark.bookmark_info = mark;
            return reply;
        }

        [Handles(CmdID.ReqDeleteBookmark)]
        private CsInfo BookmarkDelete(CsInfo request)
        {
            int instId = request.ext_info1.req_delete_bookmark.inst_id;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspDeleteBookmark;
            if (State.User.bookmark_info == null || State.User.bookmark_info.bookmark_info_list.RemoveAll(p => p.intst_id == instId) == 0)
            {
                reply.result = 1;
                return reply;
            }
            reply.ext_info1 = new CsExtInfo1();
            reply.ext_info1.rsp_delete_bookmark = new CmdRspDeleteBookmark();
            reply.ext_info1.rsp_delete_bookmark.inst_id = instId;
            return reply;
        }
    }
}

// Stand-in game server: the one player's state, seeded here. Handlers read and change it; the login
// reply is built from it. Areas add the fields their jobs need (and seed them in the constructor).
using System;
using System.Collections.Generic;
using data;

namespace GameServer
{
    public class PlayerState
    {
        public const int PlayerUin = 10001;

        public const int AllianceId = 501;

        /// <summary>home_user_data of the login reply: base info and resources, cash, army, hero, alliance membership, pay, vip.</summary>
        public CUserData User;

        /// <summary>The player's alliance (null: none); user_list holds the members (the player is the leader, level 5).</summary>
        public DBUnionData Union;

        /// <summary>Simple info (name, hero, rank) of every player the server knows, the player included; keyed by uin.</summary>
        public Dictionary<int, UserSimpleInfo> Users = new Dictionary<int, UserSimpleInfo>();

        /// <summary>Gift history (opened and unopened) of the player's alliance gifts, keyed by instance id.</summary>
        public Dictionary<int, DBUnionUserGift> Gifts = new Dictionary<int, DBUnionUserGift>();

        /// <summary>Account name of the last login ("" = guest).</summary>
        public string LoginName = string.Empty;

        public PlayerState()
        {
            int now = Now;

            User = new CUserData();
            DBBaseInfo baseInfo = new DBBaseInfo();
            baseInfo.uin = PlayerUin;
            baseInfo.user_name = "Commander";
            baseInfo.level = 12;
            baseInfo.source1 = 120000;
            baseInfo.source2 = 90000;
            baseInfo.source3 = 60000;
            baseInfo.source4 = 30000;
            baseInfo.source5 = 15000;
            baseInfo.cash = 2500;
            baseInfo.city_position = NewPosition(1, 120, 140);
            baseInfo.base_k = 1;
            baseInfo.city_name = "Home";
            baseInfo.user_pic = 1;
            baseInfo.language = "en";
            baseInfo.regist_time = (uint)(now - 30 * 86400);
            baseInfo.last_login_time = (uint)now;
            User.base_info = baseInfo;

            User.army_info = new DBArmyDesc();
            User.army_info.army.Add(NewArmy(1, 500));
            User.army_info.army.Add(NewArmy(2, 300));
            User.army_info.army.Add(NewArmy(3, 120));

            DBHeroInfo hero = new DBHeroInfo();
            hero.hero_id = 1;
            hero.hero_name = "Valen";
            hero.hero_level = 10;
            hero.hero_exp = 11500;
            hero.energy = 80;
            hero.hero_power = 15000;
            User.hero_info = hero;
            // The hero's counts (battles, marches): none yet, so the troop screen's tutorial shows once.
            User.hero_count = new DBHeroCount();

            User.pay = new DBPay();
            User.vip_info = new DBVipInfo();
            User.vip_info.vip_level = 1;
            User.vip_info.points = 150;
            User.pack_info = new DBItemPack();
            User.sys_reward = new DBSysReward();

            // The alliance: the player leads it; three more members.
            Union = new DBUnionData();
            Union.union_id = AllianceId;
            Union.union_name = "Iron Wolves";
            Union.union_nick = "IWF";
            Union.union_pic = 3;
            Union.desc = "Welcome, commanders.";
            Union.open_flag = 1;
            Union.gift_score = 1200;
            AddMember(PlayerUin, baseInfo.user_name, hero.hero_name, 5, 52000);
            AddMember(10002, "Mira", "Kest", 4, 41000);
            AddMember(10003, "Dorn", "Aldo", 3, 23000);
            AddMember(10004, "Sela", "Rhun", 1, 8000);

            User.union_user_info = new DBUnionUserData();
            User.union_user_info.union_id = AllianceId;
            User.union_user_info.union_score = 340;

            // One unopened alliance gift, created an hour ago.
            DBUnionGift gift = new DBUnionGift();
            gift.inst_id = 1;
            gift.type = 1;
            gift.create_time = (uint)(now - 3600);
            Union.union_gift_list.Add(gift);
            DBUnionUserGift userGift = new DBUnionUserGift();
            userGift.inst = 1;
            userGift.type = 1;
            Gifts.Add(userGift.inst, userGift);

            // One open help request from a member (type 1), helped once so far.
            UnionHelpInfo help = new UnionHelpInfo();
            help.inst = 1;
            help.uin = 10002;
            help.type = 1;
            help.max_num = 5;
            help.uin_list.Add(10003);
            Union.help_list.Add(help);

            // What the area handlers add to the seed (city; quests, events, pay orders; alliance gifts).
            GameHandlers.SeedCity(this);
            GameHandlers.SeedAreas1(this);
            GameHandlers.SeedAlliance(this);
        }

        /// <summary>Server time, seconds since 1970 (UTC).</summary>
        public int Now
        {
            get { return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }
        }

        /// <summary>The login reply for an account name ("" = guest, not a bound account).</summary>
        public CmdRspLogin LoginReply(string loginName)
        {
            LoginName = loginName ?? string.Empty;
            CmdRspLogin reply = new CmdRspLogin();
            reply.home_user_data = User;
            reply.union_data = Union;
            reply.login_name = LoginName;
            return reply;
        }

        public void AddMember(int uin, string name, string heroName, int level, ulong score)
        {
            DBUnionUser member = new DBUnionUser();
            member.user_id = uin;
            member.user_level = level;
            member.score = score;
            Union.user_list.Add(member);

            UserSimpleInfo info = new UserSimpleInfo();
            info.uin = uin;
            info.name = name;
            info.hero_name = heroName;
            info.union_id = Union.union_id;
            info.rank = level;
            info.score = score;
            Users[uin] = info;
        }

        private static Position NewPosition(int k, int x, int y)
        {
            Position position = new Position();
            position.k = k;
            position.x = x;
            position.y = y;
            return position;
        }

        private static ArmyDesc NewArmy(int type, int num)
        {
            ArmyDesc army = new ArmyDesc();
            army.soldier_type = type;
            army.soldier_num = num;
            return army;
        }
    }
}

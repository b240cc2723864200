// Stand-in game server: world-map handlers (area J) — map info by zones, marches (army action,
// missile launch, reinforcement), the starting hero and other players' heroes. The world holds
// the player's city and a few neighbours, wandering monsters and the kingdom's miracle, seeded on
// first use around the player's city. March times follow the client's WorldDistance rules (distance
// x seconds per tile, slowed by the slowest unit, sped up by the player's march-speed buffs).
using System;
using System.Collections.Generic;
using data;

namespace GameServer
{
    public partial class GameHandlers
    {
        private readonly List<MapCityNode> worldCities = new List<MapCityNode>();
        private readonly List<MapMonsterNode> worldMonsters = new List<MapMonsterNode>();
        private readonly List<MapCenterNode> worldCenters = new List<MapCenterNode>();
        private bool worldSeeded;
        private int worldArmyInst;

        private static Position WorldPos(int k, int x, int y)
        {
            Position p = new Position();
            p.k = k;
            p.x = x;
            p.y = y;
            return p;
        }

        private void WorldEnsure()
        {
            SeedCity(State);
            // The other players (names, alliances) are known before their cities are placed.
            AllianceEnsureSeeded();
            if (worldSeeded)
            {
                return;
            }
            worldSeeded = true;
            Position home = State.User.base_info.city_position;
            MapCityNode mine = new MapCityNode();
            mine.position = home;
            mine.id = State.User.base_info.uin;
            mine.name = State.User.base_info.city_name;
            mine.level = State.User.base_info.level;
            mine.base_k = home.k;
            if (State.Union != null)
            {
                mine.union_id = State.Union.union_id;
                mine.unionname = State.Union.union_nick;
            }
            mine.attack_status = new MapCityStatus();
            mine.attack_status.type = 1;
            worldCities.Add(mine);
            int[,] others = { { 10002, 6, 4 }, { 10010, -8, 3 }, { 10011, 12, -9 } };
            for (int i = 0; i < others.GetLength(0); i++)
            {
                MapCityNode city = new MapCityNode();
                city.id = others[i, 0];
                city.position = WorldPos(home.k, home.x + others[i, 1], home.y + others[i, 2]);
                city.base_k = home.k;
                city.level = 5 + i;
                UserSimpleInfo user;
                city.name = Users.TryGetValue(city.id, out user) ? user.name : "City " + city.id;
                if (user != null && user.union_id != 0 && State.Union != null && user.union_id == State.Union.union_id)
                {
                    city.union_id = State.Union.union_id;
                    city.unionname = State.Union.union_nick;
                }
                city.attack_status = new MapCityStatus();
                city.attack_status.type = 1;
                worldCities.Add(city);
            }
            int[,] monsters = { { 1, 3, 2 }, { 2, -4, 5 }, { 3, 9, 9 } };
            for (int i = 0; i < monsters.GetLength(0); i++)
            {
                MonsterVO vo = MonsterProxy.instance.getMonsterVOByID(monsters[i, 0]);
                MapMonsterNode node = new MapMonsterNode();
                node.res_id = monsters[i, 0];
                node.name = vo != null ? vo.name : string.Empty;
                node.lefthp = vo != null ? (int)vo.hp : 1;
                node.position = WorldPos(home.k, home.x + monsters[i, 1], home.y + monsters[i, 2]);
                node.dispear_time = (uint)(State.Now + 6 * 3600);
                worldMonsters.Add(node);
            }
            MapCenterNode center = new MapCenterNode();
            center.position = WorldPos(home.k, WorldKingdom.TILES / 2, WorldKingdom.TILES / 2);
            center.status = 1;
            center.status_end_time = (uint)(State.Now + 86400);
            worldCenters.Add(center);
        }

        private Dictionary<int, UserSimpleInfo> Users
        {
            get { return State.Users; }
        }

        private static bool WorldInZone(Position pos, Position zone)
        {
            return pos != null && pos.k == zone.k && pos.x / ZoneVO.SIZE == zone.x && pos.y / ZoneVO.SIZE == zone.y;
        }

        /// <summary>The map objects of the asked zones (zone = kingdom k and tile block x, y of ZoneVO.SIZE).</summary>
        [Handles(CmdID.ReqMapInfo)]
        private CsInfo WorldMapInfo(CsInfo request)
        {
            WorldEnsure();
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspMapInfo;
            CmdRspMapInfo rsp = new CmdRspMapInfo();
            reply.rsp_mapinfo = rsp;
            int now = State.Now;
            worldMonsters.RemoveAll(m => m.dispear_time <= now || m.lefthp <= 0);
            foreach (Position zone in request.req_mapinfo.zone_list)
            {
                rsp.zone_list.Add(zone);
                rsp.city_list.AddRange(worldCities.FindAll(c => WorldInZone(c.position, zone)));
                rsp.monster_list.AddRange(worldMonsters.FindAll(m => WorldInZone(m.position, zone)));
                rsp.center_list.AddRange(worldCenters.FindAll(c => WorldInZone(c.position, zone)));
            }
            return reply;
        }

        /// <summary>
        /// A march: troops (or, for a missile launch, missiles from the tactics stock) leave for the
        /// target and join the armies out, arriving after the march time; the reply carries the army
        /// left at home. Refused for units the player lacks, for another kingdom or when every march
        /// queue (the command center's corps) is busy.
        /// </summary>
        [Handles(CmdID.ReqArmyAction)]
        private CsInfo WorldArmyAction(CsInfo request)
        {
            WorldEnsure();
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspArmyAction;
            ArmyInfo army = request.req_armyaction.army_info;
            CUserData u = State.User;
            bool missile = army != null && army.type == ArmyActionEnum.MISSILE;
            if (army == null || army.army.Count == 0 || army.target_position == null || army.target_position.k != u.base_info.city_position.k)
            {
                reply.result = 1;
                return reply;
            }
            foreach (ArmyDesc a in army.army)
            {
                int have = missile ? CityCount(u.tactics_missile.defence_list, a.soldier_type) : CityCount(u.army_info.army, a.soldier_type);
                if (a.soldier_num <= 0 || a.soldier_num > have)
                {
                    reply.result = 1;
                    return reply;
                }
            }
            if (u.army_info.out_army.Count + u.army_info.source_army.Count >= WorldMaxCorps())
            {
                reply.result = 1;
                return reply;
            }
            int slowest = WorldDistance.BASE_MOVE_SPEED;
            bool first = true;
            foreach (ArmyDesc a in army.army)
            {
                BattleUnitVO vo = BattleUnitProxy.instance.getUnitVOByID(a.soldier_type);
                if (vo != null && (first || vo.moveSpeed < slowest))
                {
                    slowest = vo.moveSpeed;
                    first = false;
                }
                if (missile)
                {
                    CityAddDefence(u.tactics_missile.defence_list, a.soldier_type, -a.soldier_num);
                }
                else
                {
                    CityAddUnits(u.army_info.army, a.soldier_type, -a.soldier_num);
                }
            }
            float seconds = WorldDistance.getRealMarchTime(u.base_info.city_position, army.target_position, WorldSpeedBuff(army, missile) / 10000f, true, slowest);
            army.uin = u.base_info.uin;
            army.from_position = u.base_info.city_position;
            army.end_time = (uint)(State.Now + (int)Math.Ceiling(seconds));
            u.army_info.out_army.Add(army);
            u.hero_count.army_action_times++;
            u.army_info.army_inst = ++worldArmyInst;
            reply.rsp_armyaction = new CmdRspArmyAction();
            reply.rsp_armyaction.army_info = army;
            reply.rsp_armyaction.army.AddRange(u.army_info.army);
            return reply;
        }

        /// <summary>
        /// Speed buff of a march in 1/10000, counted from the player's state as the client's CalBuffUtil
        /// counts it for the time it shows: missiles the passive missile-speed buff; troops the passive
        /// and running item march-speed buffs (with the hero's when the hero marches), the VIP perk and
        /// the data center.
        /// </summary>
        private float WorldSpeedBuff(ArmyInfo army, bool missile)
        {
            CUserData u = State.User;
            List<int> funcs = new List<int>();
            funcs.Add(missile ? CalBuffUtil.FUNC_MISSILE_SPEED : CalBuffUtil.FUNC_MARCH_SPEED);
            if (!missile && army.hero_id != 0)
            {
                funcs.Add(CalBuffUtil.FUNC_HERO_MARCH_SPEED);
            }
            float buff = 0f;
            if (u.hero_change_info != null)
            {
                u.hero_change_info.buf_list.FindAll(b => funcs.Contains(b.func)).ForEach(b => buff += b.value);
            }
            if (missile)
            {
                return buff;
            }
            if (u.buff_info != null)
            {
                foreach (ItemBuff b in u.buff_info.item_buff)
                {
                    ItemVO item = PackService.FindItemVO(b.item_id);
                    if ((long)b.end_time > State.Now && item != null && funcs.Contains(item.nItemFunc))
                    {
                        buff += (int)item.nParam;
                    }
                }
            }
            VIPVO vip = u.vip_info == null ? null : VIPProxy.instance.getVIPVOByLevel(u.vip_info.vip_level);
            if (vip != null)
            {
                buff += CalBuffUtil.parseBuffText(vip.strMarchspeed, true);
            }
            DataCenterVO center = DataCenterProxy.instance.getDataCenterVOList().Find(d => u.building_info.building_list.Exists(b => (b.level - 1) * 100 + b.type == d.buildID));
            if (center != null)
            {
                buff += center.marchSpeedAdd;
            }
            return buff;
        }

        /// <summary>March queues: the corps of the command center level (conf_stronghold_c).</summary>
        private int WorldMaxCorps()
        {
            BuildingBaseInfo hq = State.User.building_info.building_list.Find(b => b.type == BuildType.STRONGHOLD);
            StrongHoldVO vo = hq == null ? null : StrongHoldProxy.instance.getStrongHoldVOByID((hq.level - 1) * 100 + hq.type);
            return vo == null ? 1 : Math.Max(1, vo.cropsNum);
        }

        /// <summary>Buys the starting hero (id 1..3) under a name; refused when the player already has one.</summary>
        [Handles(CmdID.ReqHeroBuy)]
        private CsInfo WorldHeroBuy(CsInfo request)
        {
            WorldEnsure();
            CmdReqHeroBuy req = request.ext_info.req_hero_buy;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspHeroBuy;
            CUserData u = State.User;
            if ((u.hero_info != null && u.hero_info.hero_id > 0) || req.hero_id < 1 || req.hero_id > 3 || string.IsNullOrEmpty(req.hero_name))
            {
                reply.result = 1;
                return reply;
            }
            DBHeroInfo hero = new DBHeroInfo();
            hero.hero_id = req.hero_id;
            hero.hero_name = req.hero_name;
            hero.hero_level = 1;
            hero.energy = 100;
            hero.status = 0;
            u.hero_info = hero;
            u.hero_change_info.hero_level = 1;
            u.hero_change_info.hero_energy = 100;
            u.hero_change_info.hero_energy_max = 100;
            reply.ext_info = new CsExtInfo();
            reply.ext_info.rsp_hero_buy = new CmdRspHeroBuy();
            reply.ext_info.rsp_hero_buy.hero_info = hero;
            reply.ext_info.rsp_hero_buy.hero_change_info = u.hero_change_info;
            return reply;
        }

        /// <summary>The hero of a player: the player's own, or one made from the other player's simple info.</summary>
        [Handles(CmdID.ReqHeroInfo)]
        private CsInfo WorldHeroInfo(CsInfo request)
        {
            WorldEnsure();
            int user = request.ext_info.req_hero_info.user;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspHeroInfo;
            DBHeroInfo hero;
            UserSimpleInfo info;
            if (user == State.User.base_info.uin)
            {
                hero = State.User.hero_info;
            }
            else if (Users.TryGetValue(user, out info))
            {
                hero = new DBHeroInfo();
                hero.hero_id = 1 + user % 3;
                hero.hero_name = info.hero_name;
                hero.hero_level = Math.Max(1, info.rank * 5);
                hero.hero_power = info.score;
                hero.fight_total_skill = hero.hero_level;
                hero.work_total_skill = hero.hero_level;
            }
            else
            {
                reply.result = 1;
                return reply;
            }
            reply.ext_info = new CsExtInfo();
            reply.ext_info.rsp_hero_info = new CmdRspHeroInfo();
            reply.ext_info.rsp_hero_info.hero_info = hero;
            return reply;
        }
    }
}

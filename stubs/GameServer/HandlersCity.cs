// Stand-in game server: city handlers (area I) — buildings, timers and speed-ups, items, repair
// center, defence system, training, prison (hack base), city monsters and the city boss.
// Costs and times come from the game's own config tables (BattleUnitProxy, BuildConfProxy,
// ItemConfProxy, ShopConfProxy, MonsterProxy, CityMonsterBossProxy) with the same rules as the
// client: repair = BattleUnitRepairSession.REPAIR_COST_RATE / REPAIR_TIME_RATE of the build cost and
// time, cash = one per NeedCashCalculator.RESOURCE_PER_CASH missing resources plus one per started
// NeedCashCalculator.SECONDS_PER_CASH. A timer that runs out is settled (its result applied and
// pushed as a finished RspProgressSpeed) on the player's next city request.
using System;
using System.Collections.Generic;
using data;

namespace GameServer
{
    public partial class GameHandlers
    {
        /// <summary>What a running timer does when it ends.</summary>
        private class CityJob
        {
            public ProgressType type;
            public BuildingBaseInfo building;
            public int level;
            public bool isNew;
            public List<ArmyDesc> units = new List<ArmyDesc>();
            public int defenceType;
            public ulong[] cost = new ulong[5];
        }

        private readonly Dictionary<int, CityJob> cityJobs = new Dictionary<int, CityJob>();

        /// <summary>
        /// Seeds the city of a new state: buildings (command center 10, storehouse, resource
        /// buildings, info and data centers, hack base, defence system, barracks, repair center),
        /// damaged troops, research, items (resource crates, speed-ups), defence units and missiles, inside monsters and the boss,
        /// prisoners, the hero's capacity and the finished main tutorial. Called by PlayerState's
        /// constructor; the city handlers call it too (it does nothing once seeded).
        /// </summary>
        public static void SeedCity(PlayerState state)
        {
            CUserData u = state.User;
            if (u.building_info != null)
            {
                return;
            }
            u.building_info = new DBBuilding();
            int[,] buildings = { { 1, 1, 10 }, { 2, 2, 2 }, { 3, 3, 2 }, { 4, 4, 1 }, { 5, 5, 1 }, { 6, 6, 2 }, { 7, 7, 1 },
                                 { 8, 8, 1 }, { 9, 9, 1 }, { 10, 10, 1 }, { 12, 12, 1 }, { 15, 28, 1 }, { 29, 29, 1 } };
            for (int i = 0; i < buildings.GetLength(0); i++)
            {
                BuildingBaseInfo b = new BuildingBaseInfo();
                b.inst = ++u.building_info.base_inst;
                b.pos = buildings[i, 0];
                b.type = buildings[i, 1];
                b.level = buildings[i, 2];
                u.building_info.building_list.Add(b);
            }
            u.building_info.hospital_info = new HospitalInfo();
            u.building_info.hospital_info.hurt_army.Add(CityArmy(1, 40));
            u.building_info.hospital_info.hurt_army.Add(CityArmy(2, 10));
            u.building_info.reseach_info = new ReseachInfo();
            u.building_info.reseach_info.id_list.Add(CityTec(1, 10));
            u.building_info.reseach_info.id_list.Add(CityTec(2, 20));
            u.building_info.inside_monster_info = new InsideMosterData();
            InsideMonster hurtMonster = new InsideMonster();
            hurtMonster.pos = 16;
            hurtMonster.type = 1;
            hurtMonster.monster_id = 3;
            hurtMonster.nleft_hp = 12000;
            hurtMonster.left_hp = 12000;
            u.building_info.inside_monster_info.inside_monster_list.Add(hurtMonster);

            u.defence_info = new DBDefenceInfo();
            u.defence_info.defence_list.Add(CityDefence(4, 100));
            u.defence_info.defence_list.Add(CityDefence(5, 20));
            u.defence_info.destory_list.Add(CityDefence(4, 30));
            u.defence_info.destory_list.Add(CityDefence(5, 5));
            u.tactics_missile = new DBDefenceInfo();
            u.tactics_missile.defence_list.Add(CityDefence(6, 20));

            u.progress_info = new DBProgress();
            u.super_weapon_info = new DBSuperWeaponInfo();
            u.buff_info = new BuffInfo();
            u.monster_boss_info = new MonsterBossInfo();
            u.monster_boss_info.layer = 1;
            u.monster_boss_info.hp = 10000;
            u.monster_boss_info.left_hp = 10000;

            u.prision = new DBPrison();
            u.prision.level = 1;
            u.prision.hero_list_.Add(CityPrisoner(10010, 21, "Osk", "Tarn", state.Now));
            u.prision.hero_list_.Add(CityPrisoner(10011, 22, "Bran", "Lyse", state.Now));

            if (u.hero_change_info == null)
            {
                u.hero_change_info = new HeroChangeInfo();
                u.hero_change_info.hero_cap = 500;
                u.hero_change_info.hero_energy_max = 100;
                u.hero_change_info.hero_level = u.hero_info != null ? u.hero_info.hero_level : 0;
            }
            if (u.city_count == null)
            {
                u.city_count = new CityCount();
                u.city_count.source1_speed_percent = 12000;
                u.city_count.source1_max = 200000;
                u.city_count.source1_recover = 6000;
                u.city_count.city_score = state.Users[PlayerState.PlayerUin].score;
            }
            if (u.pack_info == null)
            {
                u.pack_info = new DBItemPack();
            }
            int[,] items = { { 101, 5 }, { 104, 5 }, { 201, 3 }, { 202, 2 } };
            for (int i = 0; i < items.GetLength(0); i++)
            {
                DBItemInfo item = new DBItemInfo();
                item.item_id = items[i, 0];
                item.item_num = items[i, 1];
                u.pack_info.item_list.Add(item);
            }
            if (u.mission_info == null)
            {
                u.mission_info = new DBMissionData();
            }
            u.base_info.step = 401;
            foreach (int step in new int[] { 2, 3, 4, 201, 401 })
            {
                u.base_info.step_list.Add(step);
            }
        }

        private void CityEnsure()
        {
            SeedCity(State);
            if (!ItemConfProxy.GetInstance.bIsDone)
            {
                ItemConfProxy.GetInstance.SetSource();
            }
            CitySettle();
        }

        private static ArmyDesc CityArmy(int type, int num)
        {
            ArmyDesc a = new ArmyDesc();
            a.soldier_type = type;
            a.soldier_num = num;
            return a;
        }

        private static DefenceInfo CityDefence(int id, int num)
        {
            DefenceInfo d = new DefenceInfo();
            d.id = id;
            d.num = num;
            return d;
        }

        private static ReaeachClassInfo CityTec(int classType, int id)
        {
            ReaeachClassInfo t = new ReaeachClassInfo();
            t.class_type = classType;
            t.id = id;
            return t;
        }

        private static DBPrisonInfo CityPrisoner(int user, int heroId, string heroName, string userName, int now)
        {
            DBPrisonInfo p = new DBPrisonInfo();
            p.user = user;
            p.hero_id = heroId;
            p.hero_name = heroName;
            p.user_name = userName;
            p.hero_level = 5;
            p.release_time = now + 86400;
            p.status_last_time = 86400;
            return p;
        }

        // ---- resources and cash ----

        private ulong CityGetSource(int id)
        {
            DBBaseInfo b = State.User.base_info;
            switch (id)
            {
                case 1: return b.source1;
                case 2: return b.source2;
                case 3: return b.source3;
                case 4: return b.source4;
                case 5: return b.source5;
            }
            return 0;
        }

        private void CitySetSource(int id, ulong value)
        {
            DBBaseInfo b = State.User.base_info;
            switch (id)
            {
                case 1: b.source1 = value; break;
                case 2: b.source2 = value; break;
                case 3: b.source3 = value; break;
                case 4: b.source4 = value; break;
                case 5: b.source5 = value; break;
            }
        }

        /// <summary>Cash for the resources the player lacks of cost and for the time (as NeedCashCalculator).</summary>
        private int CityInstantCash(ulong[] cost, int seconds)
        {
            long cash = 0;
            for (int i = 1; i <= 5; i++)
            {
                ulong have = CityGetSource(i);
                if (cost[i - 1] > have)
                {
                    ulong missing = cost[i - 1] - have;
                    cash += (long)((missing + (ulong)NeedCashCalculator.RESOURCE_PER_CASH - 1) / (ulong)NeedCashCalculator.RESOURCE_PER_CASH);
                }
            }
            if (seconds > 0)
            {
                cash += (seconds + NeedCashCalculator.SECONDS_PER_CASH - 1) / NeedCashCalculator.SECONDS_PER_CASH;
            }
            return (int)Math.Min(cash, int.MaxValue);
        }

        /// <summary>
        /// Takes a cost: over time the player must hold every resource; at once the missing ones and
        /// the time are paid in cash. False (nothing taken) when the player cannot pay.
        /// </summary>
        private bool CityPay(ulong[] cost, int seconds, bool instant)
        {
            if (instant)
            {
                int cash = CityInstantCash(cost, seconds);
                if (cash > State.User.base_info.cash)
                {
                    return false;
                }
                State.User.base_info.cash -= cash;
                for (int i = 1; i <= 5; i++)
                {
                    CitySetSource(i, CityGetSource(i) > cost[i - 1] ? CityGetSource(i) - cost[i - 1] : 0);
                }
                return true;
            }
            for (int i = 1; i <= 5; i++)
            {
                if (cost[i - 1] > CityGetSource(i))
                {
                    return false;
                }
            }
            for (int i = 1; i <= 5; i++)
            {
                CitySetSource(i, CityGetSource(i) - cost[i - 1]);
            }
            return true;
        }

        /// <summary>Cost (resources 1..5, times rate) and seconds (times timeRate) of some units.</summary>
        private static int CityUnitCost(List<ArmyDesc> units, double rate, double timeRate, ulong[] cost)
        {
            double[] total = new double[5];
            double seconds = 0;
            foreach (ArmyDesc a in units)
            {
                BattleUnitVO vo = BattleUnitProxy.instance.getUnitVOByID(a.soldier_type);
                if (vo == null)
                {
                    continue;
                }
                for (int i = 0; i < 5 && vo.buildResCostList != null && i < vo.buildResCostList.Count; i++)
                {
                    total[i] += (double)vo.buildResCostList[i] * a.soldier_num;
                }
                seconds += (double)vo.buildtime * a.soldier_num;
            }
            for (int i = 0; i < 5; i++)
            {
                cost[i] = (ulong)Math.Ceiling(total[i] * rate);
            }
            return (int)Math.Ceiling(seconds * timeRate);
        }

        private static void CityAddUnits(List<ArmyDesc> list, int type, int num)
        {
            ArmyDesc a = list.Find(p => p.soldier_type == type);
            if (a == null)
            {
                a = CityArmy(type, 0);
                list.Add(a);
            }
            a.soldier_num += num;
            list.RemoveAll(p => p.soldier_num <= 0);
        }

        private static void CityAddDefence(List<DefenceInfo> list, int id, int num)
        {
            DefenceInfo d = list.Find(p => p.id == id);
            if (d == null)
            {
                d = CityDefence(id, 0);
                list.Add(d);
            }
            d.num += num;
            list.RemoveAll(p => p.num <= 0);
        }

        private static int CityCount(List<ArmyDesc> list, int type)
        {
            ArmyDesc a = list.Find(p => p.soldier_type == type);
            return a == null ? 0 : a.soldier_num;
        }

        private static int CityCount(List<DefenceInfo> list, int id)
        {
            DefenceInfo d = list.Find(p => p.id == id);
            return d == null ? 0 : d.num;
        }

        private void CityPushCash()
        {
            CsInfo notice = new CsInfo();
            notice.cmd = CmdID.RspNoticeCashOrGoodsUpdate;
            notice.ext_info = new CsExtInfo();
            notice.ext_info.rsp_notice_cash_or_goods_update = new CmdRspNoticeCashOrGoodsUpdate();
            notice.ext_info.rsp_notice_cash_or_goods_update.cash = State.User.base_info.cash;
            Server.Push(notice);
        }

        // ---- timers ----

        private ProgressInfo CityStartProgress(ProgressType type, int seconds, string param, CityJob job)
        {
            DBProgress progress = State.User.progress_info;
            ProgressInfo p = new ProgressInfo();
            p.progress_inst = ++progress.base_inst;
            p.type = type;
            p.begin = (uint)State.Now;
            p.totaltime = (uint)Math.Max(1, seconds);
            p.param = param;
            progress.progress_info.Add(p);
            job.type = type;
            cityJobs[p.progress_inst] = job;
            return p;
        }

        private ProgressInfo CityRunning(params ProgressType[] types)
        {
            int now = State.Now;
            return State.User.progress_info.progress_info.Find(p => Array.IndexOf(types, p.type) >= 0 && (long)p.begin + p.totaltime - p.speedtime > now);
        }

        private static int CityLeft(ProgressInfo p, int now)
        {
            return (int)((long)p.begin + p.totaltime - p.speedtime - now);
        }

        /// <summary>Applies a finished timer's result and fills what changed into a finished speed reply.</summary>
        private CmdRspProgressSpeed CityFinish(ProgressInfo p)
        {
            State.User.progress_info.progress_info.Remove(p);
            CmdRspProgressSpeed rsp = new CmdRspProgressSpeed();
            rsp.progress_info = p;
            rsp.finished = 1;
            CityJob job;
            if (!cityJobs.TryGetValue(p.progress_inst, out job))
            {
                return rsp;
            }
            cityJobs.Remove(p.progress_inst);
            CUserData u = State.User;
            switch (job.type)
            {
                case ProgressType.BuildProgress:
                    job.building.level = job.level;
                    job.building.status = 0;
                    rsp.building = job.building;
                    break;
                case ProgressType.RepairProgrss:
                    foreach (ArmyDesc a in job.units)
                    {
                        CityAddUnits(u.building_info.hospital_info.repear_army, a.soldier_type, -a.soldier_num);
                        CityAddUnits(u.army_info.army, a.soldier_type, a.soldier_num);
                    }
                    rsp.army.AddRange(u.army_info.army);
                    rsp.hospital_info = u.building_info.hospital_info;
                    break;
                case ProgressType.TraningProgrss:
                    foreach (ArmyDesc a in job.units)
                    {
                        CityAddUnits(u.army_info.army, a.soldier_type, a.soldier_num);
                    }
                    u.army_info.training_info = null;
                    rsp.army.AddRange(u.army_info.army);
                    break;
                case ProgressType.DefenceRepairProgress:
                    foreach (ArmyDesc a in job.units)
                    {
                        CityAddDefence(u.defence_info.defence_list, a.soldier_type, a.soldier_num);
                    }
                    rsp.defence_info = u.defence_info;
                    break;
                case ProgressType.DefenceProgrss:
                    DBDefenceInfo stock = job.defenceType == DefenceSystemService.TYPE_TACTICS ? u.tactics_missile : u.defence_info;
                    foreach (ArmyDesc a in job.units)
                    {
                        CityAddDefence(stock.doing_info, a.soldier_type, -a.soldier_num);
                        CityAddDefence(stock.defence_list, a.soldier_type, a.soldier_num);
                    }
                    if (job.defenceType == DefenceSystemService.TYPE_TACTICS)
                    {
                        rsp.tactics_missile = stock;
                    }
                    else
                    {
                        rsp.defence_info = stock;
                    }
                    break;
            }
            return rsp;
        }

        /// <summary>Settles the timers that ran out since the last city request (pushed to the client).</summary>
        private void CitySettle()
        {
            int now = State.Now;
            foreach (ProgressInfo p in State.User.progress_info.progress_info.ToArray())
            {
                if (CityLeft(p, now) <= 0 && cityJobs.ContainsKey(p.progress_inst))
                {
                    CsInfo notice = new CsInfo();
                    notice.cmd = CmdID.RspProgressSpeed;
                    notice.rsp_progress_speed = CityFinish(p);
                    Server.Push(notice);
                }
            }
        }

        // ---- buildings ----

        /// <summary>Build config row id ((level - 1) * 100 + type) on place pos: costs its resources, starts its timer.</summary>
        [Handles(CmdID.ReqBuild)]
        private CsInfo CityBuild(CsInfo request)
        {
            CityEnsure();
            CmdReqBuild req = request.req_build;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspBuild;
            BuildAdvancedVO vo = BuildConfProxy.instance.getBuildAdvancedVOByID(req.id);
            if (vo == null || State.User.building_info.building_list.Exists(p => p.pos == req.pos) || !CityPay(CityBuildCost(vo), 0, false))
            {
                reply.result = 1;
                return reply;
            }
            BuildingBaseInfo b = new BuildingBaseInfo();
            b.inst = ++State.User.building_info.base_inst;
            b.pos = req.pos;
            b.type = vo.type;
            b.level = 0;
            b.status = 2;
            State.User.building_info.building_list.Add(b);
            CityJob job = new CityJob();
            job.building = b;
            job.level = vo.level;
            job.isNew = true;
            job.cost = CityBuildCost(vo);
            reply.rsp_build = new CmdRspBuild();
            reply.rsp_build.building = b;
            reply.rsp_build.progress_info = CityStartProgress(ProgressType.BuildProgress, CityBuildTime(vo), b.pos.ToString(), job);
            reply.rsp_build.source_change_info = AllianceSourceInfo();
            return reply;
        }

        /// <summary>Upgrade the building on place pos to its next level.</summary>
        [Handles(CmdID.ReqBuildUpdate)]
        private CsInfo CityBuildUpdate(CsInfo request)
        {
            CityEnsure();
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspBuildUpdate;
            BuildingBaseInfo b = State.User.building_info.building_list.Find(p => p.pos == request.req_build_update.pos);
            BuildAdvancedVO next = b == null ? null : BuildConfProxy.instance.getBuildAdvancedVOByID(b.level * 100 + b.type);
            if (b == null || b.status != 0 || next == null || !CityPay(CityBuildCost(next), 0, false))
            {
                reply.result = 1;
                return reply;
            }
            b.status = 3;
            CityJob job = new CityJob();
            job.building = b;
            job.level = next.level;
            job.cost = CityBuildCost(next);
            reply.rsp_build_update = new CmdRspBuildUpdate();
            reply.rsp_build_update.building = b;
            reply.rsp_build_update.progress_info = CityStartProgress(ProgressType.BuildProgress, CityBuildTime(next), b.pos.ToString(), job);
            reply.rsp_build_update.source_change_info = AllianceSourceInfo();
            return reply;
        }

        private static ulong[] CityBuildCost(BuildAdvancedVO vo)
        {
            ulong[] cost = new ulong[5];
            for (int i = 0; i < 5 && vo.needSourceList != null && i < vo.needSourceList.Count; i++)
            {
                cost[i] = vo.needSourceList[i];
            }
            return cost;
        }

        /// <summary>A level takes a minute per level.</summary>
        private static int CityBuildTime(BuildAdvancedVO vo)
        {
            return 60 * Math.Max(1, vo.level);
        }

        // ---- speed-up and cancel ----

        /// <summary>
        /// Speeds a timer up: item_id 0 finishes it for the cash of the time left; a speed-up item takes
        /// its duration (seconds) times item_num off, bought at its shop price when the player has none.
        /// </summary>
        [Handles(CmdID.ReqProgressSpeed)]
        private CsInfo CityProgressSpeed(CsInfo request)
        {
            CityEnsure();
            CmdReqProgressSpeed req = request.req_progress_speed;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspProgressSpeed;
            int now = State.Now;
            ProgressInfo p = State.User.progress_info.progress_info.Find(x => x.progress_inst == req.progress_inst_id);
            if (p == null || CityLeft(p, now) <= 0)
            {
                reply.result = 1;
                return reply;
            }
            int left = CityLeft(p, now);
            DBItemInfo itemLeft = null;
            if (req.item_id == 0)
            {
                int cash = CityInstantCash(new ulong[5], left);
                if (cash > State.User.base_info.cash)
                {
                    reply.result = 1;
                    return reply;
                }
                State.User.base_info.cash -= cash;
                p.speedtime += left;
            }
            else
            {
                int num = Math.Max(1, req.item_num);
                ItemVO item = PackService.FindItemVO(req.item_id);
                if (item == null || !CityTakeItem(req.item_id, num))
                {
                    reply.result = 1;
                    return reply;
                }
                p.speedtime += (int)Math.Min((double)left, item.nDuration * num);
                itemLeft = CityItemInfo(req.item_id);
            }
            if (CityLeft(p, now) <= 0)
            {
                reply.rsp_progress_speed = CityFinish(p);
            }
            else
            {
                reply.rsp_progress_speed = new CmdRspProgressSpeed();
                reply.rsp_progress_speed.progress_info = p;
            }
            reply.rsp_progress_speed.item_info = itemLeft;
            CityPushCash();
            // A quest timer sped up ends its quest sooner (HandlersQuest.cs).
            Server.After(CityLeft(p, now), QuestSettle);
            return reply;
        }

        /// <summary>Cancels a timer: half of its cost back; a building under construction goes, an upgrade stops.</summary>
        [Handles(CmdID.ReqProgressStop)]
        private CsInfo CityProgressStop(CsInfo request)
        {
            CityEnsure();
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspProgressStop;
            ProgressInfo p = State.User.progress_info.progress_info.Find(x => x.progress_inst == request.ext_info1.req_progress_stop.progress_inst_id);
            if (p == null)
            {
                reply.result = 1;
                return reply;
            }
            State.User.progress_info.progress_info.Remove(p);
            CityJob job;
            if (cityJobs.TryGetValue(p.progress_inst, out job))
            {
                cityJobs.Remove(p.progress_inst);
                for (int i = 1; i <= 5; i++)
                {
                    CitySetSource(i, CityGetSource(i) + job.cost[i - 1] / 2);
                }
                CUserData u = State.User;
                switch (job.type)
                {
                    case ProgressType.BuildProgress:
                        if (job.isNew)
                        {
                            u.building_info.building_list.Remove(job.building);
                        }
                        else
                        {
                            job.building.status = 0;
                        }
                        break;
                    case ProgressType.RepairProgrss:
                        foreach (ArmyDesc a in job.units)
                        {
                            CityAddUnits(u.building_info.hospital_info.repear_army, a.soldier_type, -a.soldier_num);
                            CityAddUnits(u.building_info.hospital_info.hurt_army, a.soldier_type, a.soldier_num);
                        }
                        break;
                    case ProgressType.DefenceRepairProgress:
                        foreach (ArmyDesc a in job.units)
                        {
                            CityAddDefence(u.defence_info.destory_list, a.soldier_type, a.soldier_num);
                        }
                        break;
                    case ProgressType.DefenceProgrss:
                        DBDefenceInfo stock = job.defenceType == DefenceSystemService.TYPE_TACTICS ? u.tactics_missile : u.defence_info;
                        foreach (ArmyDesc a in job.units)
                        {
                            CityAddDefence(stock.doing_info, a.soldier_type, -a.soldier_num);
                        }
                        break;
                    case ProgressType.TraningProgrss:
                        u.army_info.training_info = null;
                        break;
                }
            }
            reply.ext_info1 = new CsExtInfo1();
            reply.ext_info1.rsp_progress_stop = new CmdRspProgressStop();
            reply.ext_info1.rsp_progress_stop.del_progress = p;
            reply.ext_info1.rsp_progress_stop.source_change_info = AllianceSourceInfo();
            return reply;
        }

        // ---- items ----

        private DBItemInfo CityItemInfo(int itemId)
        {
            DBItemInfo item = State.User.pack_info.item_list.Find(p => p.item_id == itemId);
            if (item != null)
            {
                return item;
            }
            DBItemInfo none = new DBItemInfo();
            none.item_id = itemId;
            return none;
        }

        /// <summary>Takes num of an item from the pack, buying what is missing at the shop price.</summary>
        private bool CityTakeItem(int itemId, int num)
        {
            DBItemInfo item = State.User.pack_info.item_list.Find(p => p.item_id == itemId);
            int have = item == null ? 0 : item.item_num;
            if (have < num)
            {
                int price;
                try
                {
                    // The goods that sell the item (goods ids are not item ids); none: not for sale.
                    price = new List<ShopItemVO>(ShopConfProxy.GetInstance.pDictionary.Values).Find(g => g.pItemVO.nID == itemId).nPrice * (num - have);
                }
                catch (Exception)
                {
                    return false;
                }
                if (price > State.User.base_info.cash)
                {
                    return false;
                }
                State.User.base_info.cash -= price;
                AllianceAddPackItem(itemId, num - have);
                item = State.User.pack_info.item_list.Find(p => p.item_id == itemId);
            }
            item.item_num -= num;
            State.User.pack_info.item_list.RemoveAll(p => p.item_num <= 0);
            return true;
        }

        /// <summary>Uses items: a resource crate (function 11..15) adds its param times the number to resource 1..5; a hero
        /// energy (58) or experience (25) item adds to the hero's.</summary>
        [Handles(CmdID.ReqUseItem)]
        private CsInfo CityUseItem(CsInfo request)
        {
            CityEnsure();
            CmdReqUseItem req = request.req_use_item;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspUseItem;
            int num = Math.Max(1, req.item_num);
            ItemVO item = PackService.FindItemVO(req.item_id);
            if (item == null || !CityTakeItem(req.item_id, num))
            {
                reply.result = 1;
                return reply;
            }
            if (item.nItemFunc >= 11 && item.nItemFunc <= 15)
            {
                int res = item.nItemFunc - 10;
                CitySetSource(res, CityGetSource(res) + (ulong)(item.nParam * num));
            }
            else if ((item.nItemFunc == 58 || item.nItemFunc == 25) && State.User.hero_info != null)
            {
                // Hero energy (up to the maximum) or experience: the hero's new state follows as a notice.
                DBHeroInfo hero = State.User.hero_info;
                if (item.nItemFunc == 58)
                {
                    hero.energy = Math.Min(hero.energy + (int)item.nParam * num, State.User.hero_change_info.hero_energy_max);
                    State.User.hero_change_info.hero_energy = hero.energy;
                }
                else
                {
                    hero.hero_exp += (int)item.nParam * num;
                }
                CsInfo notice = new CsInfo();
                notice.cmd = CmdID.RspCityStatusChange;
                notice.ext_info = new CsExtInfo();
                notice.ext_info.rsp_city_status_change = new CmdRspCityStatusChange();
                notice.ext_info.rsp_city_status_change.uin = State.User.base_info.uin;
                notice.ext_info.rsp_city_status_change.hero_info = hero;
                notice.ext_info.rsp_city_status_change.hero_change_info = State.User.hero_change_info;
                Server.Push(notice);
            }
            reply.rsp_use_item = new CmdRspUseItem();
            reply.rsp_use_item.item_info = CityItemInfo(req.item_id);
            reply.rsp_use_item.source_change_info = AllianceSourceInfo();
            reply.rsp_use_item.cash = State.User.base_info.cash;
            return reply;
        }

        // ---- repair center and defence system ----

        /// <summary>
        /// Repairs damaged troops (type 0, from the repair center) or destroyed defence units
        /// (type 1): over time (one job at a time per building) or at once for cash.
        /// </summary>
        [Handles(CmdID.ReqRepair)]
        private CsInfo CityRepair(CsInfo request)
        {
            CityEnsure();
            CmdReqRepair req = request.req_repair;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspRepair;
            CUserData u = State.User;
            bool defence = req.type == DefenceSystemService.REPAIR_TYPE_DEFENCE;
            bool instant = req.instant != 0;
            foreach (ArmyDesc a in req.army)
            {
                int have = defence ? CityCount(u.defence_info.destory_list, a.soldier_type) : CityCount(u.building_info.hospital_info.hurt_army, a.soldier_type);
                if (a.soldier_num <= 0 || a.soldier_num > have)
                {
                    reply.result = 1;
                    return reply;
                }
            }
            ProgressType type = defence ? ProgressType.DefenceRepairProgress : ProgressType.RepairProgrss;
            ulong[] cost = new ulong[5];
            int seconds = CityUnitCost(req.army, BattleUnitRepairSession.REPAIR_COST_RATE, BattleUnitRepairSession.REPAIR_TIME_RATE, cost);
            bool busy = defence ? CityRunning(ProgressType.DefenceProgrss, ProgressType.DefenceRepairProgress) != null : CityRunning(ProgressType.RepairProgrss) != null;
            if (req.army.Count == 0 || (!instant && busy) || !CityPay(cost, seconds, instant))
            {
                reply.result = 1;
                return reply;
            }
            CityJob job = new CityJob();
            job.cost = cost;
            foreach (ArmyDesc a in req.army)
            {
                job.units.Add(CityArmy(a.soldier_type, a.soldier_num));
                if (defence)
                {
                    CityAddDefence(u.defence_info.destory_list, a.soldier_type, -a.soldier_num);
                    if (instant)
                    {
                        CityAddDefence(u.defence_info.defence_list, a.soldier_type, a.soldier_num);
                    }
                }
                else
                {
                    CityAddUnits(u.building_info.hospital_info.hurt_army, a.soldier_type, -a.soldier_num);
                    CityAddUnits(instant ? u.army_info.army : u.building_info.hospital_info.repear_army, a.soldier_type, a.soldier_num);
                }
            }
            reply.rsp_repair = new CmdRspRepair();
            reply.rsp_repair.type = req.type;
            if (!instant)
            {
                reply.rsp_repair.progress_info = CityStartProgress(type, seconds, string.Empty, job);
            }
            if (defence)
            {
                reply.rsp_repair.defence_info = u.defence_info;
            }
            else
            {
                reply.rsp_repair.hospital_info = u.building_info.hospital_info;
                if (instant)
                {
                    reply.rsp_repair.army.AddRange(u.army_info.army);
                }
            }
            reply.rsp_repair.source_change_info = AllianceSourceInfo();
            reply.rsp_repair.cash = u.base_info.cash;
            return reply;
        }

        [Handles(CmdID.ReqHipital)]
        private CsInfo CityHospital(CsInfo request)
        {
            CityEnsure();
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspHipital;
            reply.rsp_hipital = new CmdRspHipital();
            reply.rsp_hipital.hospital_info = State.User.building_info.hospital_info;
            return reply;
        }

        [Handles(CmdID.ReqDefenceInfo)]
        private CsInfo CityDefenceInfo(CsInfo request)
        {
            CityEnsure();
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspDefenceInfo;
            reply.rsp_defence_info = new CmdRspDefenceInfo();
            reply.rsp_defence_info.type = request.req_defence_info.type;
            reply.rsp_defence_info.defence_info = request.req_defence_info.type == DefenceSystemService.TYPE_TACTICS ? State.User.tactics_missile : State.User.defence_info;
            return reply;
        }

        /// <summary>Builds defence units (type 0) or missiles (type 1): build cost and time times the number.</summary>
        [Handles(CmdID.ReqDefenceBuild)]
        private CsInfo CityDefenceBuild(CsInfo request)
        {
            CityEnsure();
            CmdReqDefenceBuild req = request.req_defence_build;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspDefenceBuild;
            bool instant = req.instant != 0;
            List<ArmyDesc> units = new List<ArmyDesc> { CityArmy(req.id, req.num) };
            ulong[] cost = new ulong[5];
            int seconds = CityUnitCost(units, 1.0, 1.0, cost);
            bool busy = CityRunning(ProgressType.DefenceProgrss, ProgressType.DefenceRepairProgress) != null;
            if (req.num <= 0 || BattleUnitProxy.instance.getUnitVOByID(req.id) == null || (!instant && busy) || !CityPay(cost, seconds, instant))
            {
                reply.result = 1;
                return reply;
            }
            DBDefenceInfo stock = req.type == DefenceSystemService.TYPE_TACTICS ? State.User.tactics_missile : State.User.defence_info;
            reply.rsp_defence_build = new CmdRspDefenceBuild();
            reply.rsp_defence_build.type = req.type;
            if (instant)
            {
                CityAddDefence(stock.defence_list, req.id, req.num);
            }
            else
            {
                CityAddDefence(stock.doing_info, req.id, req.num);
                CityJob job = new CityJob();
                job.units = units;
                job.cost = cost;
                job.defenceType = req.type;
                // The progress panel tells missiles (param 12) from defence units by the param.
                string param = req.type == DefenceSystemService.TYPE_TACTICS ? "12" : "10";
                reply.rsp_defence_build.progress_info = CityStartProgress(ProgressType.DefenceProgrss, seconds, param, job);
            }
            reply.rsp_defence_build.defence_info = stock;
            reply.rsp_defence_build.source_change_info = AllianceSourceInfo();
            reply.rsp_defence_build.cash = State.User.base_info.cash;
            return reply;
        }

        /// <summary>Trains troops: build cost and time times the number, one training at a time.</summary>
        [Handles(CmdID.ReqTraining)]
        private CsInfo CityTraining(CsInfo request)
        {
            CityEnsure();
            CmdReqTraining req = request.req_training;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspTraining;
            bool instant = req.instant != 0;
            ArmyDesc order = req.army_desc;
            List<ArmyDesc> units = new List<ArmyDesc> { CityArmy(order.soldier_type, order.soldier_num) };
            ulong[] cost = new ulong[5];
            int seconds = CityUnitCost(units, 1.0, 1.0, cost);
            if (order.soldier_num <= 0 || BattleUnitProxy.instance.getUnitVOByID(order.soldier_type) == null
                || (!instant && CityRunning(ProgressType.TraningProgrss) != null) || !CityPay(cost, seconds, instant))
            {
                reply.result = 1;
                return reply;
            }
            reply.rsp_training = new CmdRspTraining();
            if (instant)
            {
                CityAddUnits(State.User.army_info.army, order.soldier_type, order.soldier_num);
                reply.rsp_training.army.AddRange(State.User.army_info.army);
            }
            else
            {
                TrainingInfo training = new TrainingInfo();
                training.army_desc = CityArmy(order.soldier_type, order.soldier_num);
                State.User.army_info.training_info = training;
                CityJob job = new CityJob();
                job.units = units;
                job.cost = cost;
                reply.rsp_training.training_info = training;
                reply.rsp_training.progress_info = CityStartProgress(ProgressType.TraningProgrss, seconds, string.Empty, job);
            }
            reply.rsp_training.source_change_info = AllianceSourceInfo();
            reply.rsp_training.cash = State.User.base_info.cash;
            return reply;
        }

        // ---- prison (hack base) ----

        /// <summary>Releases the prisoner of player user: answered with the release notice.</summary>
        [Handles(CmdID.ReqHeroRealease)]
        private CsInfo CityHeroRelease(CsInfo request)
        {
            CityEnsure();
            int user = request.ext_info.req_hero_realease.user;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspNoticeHeroRealease;
            if (State.User.prision.hero_list_.RemoveAll(p => p.user == user) == 0)
            {
                reply.result = 1;
                return reply;
            }
            reply.ext_info = new CsExtInfo();
            reply.ext_info.rsp_notice_hero_realease = new CmdRspNoticeHeroRealease();
            reply.ext_info.rsp_notice_hero_realease.user = user;
            return reply;
        }

        /// <summary>
        /// Kills the prisoner of player user: the player (the killer) gets a day of the prison's
        /// bonus, 10 % per prison level; answered with the kill notice.
        /// </summary>
        [Handles(CmdID.ReqHeroKill)]
        private CsInfo CityHeroKill(CsInfo request)
        {
            CityEnsure();
            int user = request.ext_info.req_hero_kill.user;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspNoticeHeroKill;
            DBPrison prison = State.User.prision;
            if (prison.hero_list_.RemoveAll(p => p.user == user) == 0)
            {
                reply.result = 1;
                return reply;
            }
            prison.buff_end_time = (uint)(State.Now + 86400);
            prison.up_percent = 10 * Math.Max(1, prison.level);
            reply.ext_info = new CsExtInfo();
            reply.ext_info.rsp_notice_hero_kill = new CmdRspNoticeHeroKill();
            reply.ext_info.rsp_notice_hero_kill.user = user;
            reply.ext_info.rsp_notice_hero_kill.killer = State.User.base_info.uin;
            reply.ext_info.rsp_notice_hero_kill.status_time = State.Now;
            reply.ext_info.rsp_notice_hero_kill.buff_end_time = (int)prison.buff_end_time;
            reply.ext_info.rsp_notice_hero_kill.up_percent = prison.up_percent;
            return reply;
        }

        /// <summary>
        /// Puts prisoners into the player's prison (an entry of the same owner and hero is replaced)
        /// and returns the prison change notice carrying them, for Server.Push (tests, other areas).
        /// </summary>
        public static CsInfo CityPrisonChangeNotice(PlayerState state, List<DBPrisonInfo> prisoners)
        {
            SeedCity(state);
            CsInfo notice = new CsInfo();
            notice.cmd = CmdID.RspPrisonChange;
            notice.ext_info = new CsExtInfo();
            notice.ext_info.rsp_prision_change = new CmdRspPrisonChange();
            foreach (DBPrisonInfo p in prisoners)
            {
                state.User.prision.hero_list_.RemoveAll(x => x.user == p.user && x.hero_id == p.hero_id);
                state.User.prision.hero_list_.Add(p);
                notice.ext_info.rsp_prision_change.prision_info_change.Add(p);
            }
            return notice;
        }

        // ---- city monsters and boss ----

        /// <summary>Attack power of troops: unit damage times number.</summary>
        private static ulong CityAttack(List<ArmyDesc> army)
        {
            ulong attack = 0;
            foreach (ArmyDesc a in army)
            {
                BattleUnitVO vo = BattleUnitProxy.instance.getUnitVOByID(a.soldier_type);
                if (vo != null && a.soldier_num > 0)
                {
                    attack += (ulong)vo.damage * (ulong)a.soldier_num;
                }
            }
            return attack;
        }

        /// <summary>
        /// The troops' losses against an attack: what passes their defence (unit defence times
        /// number, as FightMonsterHurtCal) kills units by hit points, shared by each type's share of
        /// the troops; half the lost units can be repaired and wait in the repair center.
        /// </summary>
        private List<ArmyResult> CityLosses(List<ArmyDesc> army, ulong monsterAtk)
        {
            List<ArmyResult> results = new List<ArmyResult>();
            ulong defence = 0;
            int total = 0;
            foreach (ArmyDesc a in army)
            {
                BattleUnitVO vo = BattleUnitProxy.instance.getUnitVOByID(a.soldier_type);
                if (vo != null && a.soldier_num > 0)
                {
                    defence += (ulong)vo.defence * (ulong)a.soldier_num;
                    total += a.soldier_num;
                }
            }
            double excess = monsterAtk > defence ? monsterAtk - defence : 0;
            foreach (ArmyDesc a in army)
            {
                BattleUnitVO vo = BattleUnitProxy.instance.getUnitVOByID(a.soldier_type);
                if (vo == null || a.soldier_num <= 0)
                {
                    continue;
                }
                int lost = excess <= 0 ? 0 : (int)Math.Min(a.soldier_num, Math.Ceiling(excess * a.soldier_num / total / Math.Max(1, vo.hp)));
                ArmyResult r = new ArmyResult();
                r.type = a.soldier_type;
                r.armylose = lost;
                r.armyrecover = lost / 2;
                r.armyleft = a.soldier_num - lost;
                results.Add(r);
                CityAddUnits(State.User.army_info.army, a.soldier_type, -lost);
                if (r.armyrecover > 0)
                {
                    CityAddUnits(State.User.building_info.hospital_info.hurt_army, a.soldier_type, r.armyrecover);
                }
            }
            return results;
        }

        private bool CityHasTroops(List<ArmyDesc> army)
        {
            foreach (ArmyDesc a in army)
            {
                if (a.soldier_num <= 0 || a.soldier_num > CityCount(State.User.army_info.army, a.soldier_type))
                {
                    return false;
                }
            }
            return army.Count > 0;
        }

        /// <summary>
        /// Attacks the monster on a city place: the troops' attack comes off its life; beaten, the
        /// place is cleared and the monster's drop item is the kill award.
        /// </summary>
        [Handles(CmdID.ReqMonsterInsideAttack)]
        private CsInfo CityMonsterAttack(CsInfo request)
        {
            CityEnsure();
            CmdReqMonsterInsideAttack req = request.ext_info1.req_monster_inside_attack;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspMonsterInsideAttack;
            InsideMosterData data = State.User.building_info.inside_monster_info;
            CityMonsterVO cityVO = CityMonsterProxy.instance.getMonsterVOByPos(req.pos);
            MonsterVO monsterVO = cityVO == null ? null : MonsterProxy.instance.getMonsterVOByID(cityVO.monsterID);
            if (monsterVO == null || data.clear_pos.IndexOf(req.pos) >= 0 || req.army_info == null || !CityHasTroops(req.army_info.army))
            {
                reply.result = 1;
                return reply;
            }
            InsideMonster monster = data.inside_monster_list.Find(p => p.pos == req.pos);
            if (monster == null)
            {
                monster = new InsideMonster();
                monster.pos = req.pos;
                monster.type = req.type;
                monster.monster_id = monsterVO.id;
                monster.nleft_hp = monsterVO.hp;
                data.inside_monster_list.Add(monster);
            }
            ulong attack = CityAttack(req.army_info.army);
            ulong loss = Math.Min(attack, monster.nleft_hp);
            monster.nleft_hp -= loss;
            monster.nloss_hp = loss;
            monster.left_hp = (int)Math.Min(monster.nleft_hp, (ulong)int.MaxValue);
            monster.loss_hp = (int)Math.Min(loss, (ulong)int.MaxValue);
            reply.ext_info1 = new CsExtInfo1();
            CmdRspMonsterInsideAttack rsp = new CmdRspMonsterInsideAttack();
            reply.ext_info1.rsp_monster_inside_attack = rsp;
            rsp.inside_monster_info = monster;
            rsp.army_result.AddRange(CityLosses(req.army_info.army, monsterVO.atk));
            if (monster.nleft_hp == 0)
            {
                data.inside_monster_list.Remove(monster);
                data.clear_pos.Add(req.pos);
                if (monsterVO.dropItem > 0)
                {
                    AwardInfo award = new AwardInfo();
                    award.type = AwardType.AWARD_ITEM;
                    award.id = monsterVO.dropItem;
                    award.param = 1;
                    rsp.kill_award.Add(award);
                    AllianceAddPackItem(award.id, award.param);
                }
            }
            return reply;
        }

        /// <summary>
        /// Attacks the city boss of the current layer: beaten, its silver (resource 5) and oil
        /// (resource 4) are given and the next layer's boss stands at full life.
        /// </summary>
        [Handles(CmdID.ReqAttackMonsterBoss)]
        private CsInfo CityBossAttack(CsInfo request)
        {
            CityEnsure();
            CmdReqAttackMonsterBoss req = request.ext_info1.req_attack_monster_boss;
            CsInfo reply = new CsInfo();
            reply.cmd = CmdID.RspAttackMonsterBoss;
            MonsterBossInfo boss = State.User.monster_boss_info;
            CityMonsterBossVO bossVO = CityMonsterBossProxy.instance.getMonsterBossByID(boss.layer);
            if (bossVO == null || boss.left_hp == 0 || req.army_info == null || !CityHasTroops(req.army_info.army))
            {
                reply.result = 1;
                return reply;
            }
            ulong loss = Math.Min(CityAttack(req.army_info.army), boss.left_hp);
            boss.left_hp -= loss;
            reply.ext_info1 = new CsExtInfo1();
            CmdRspAttackMonsterBoss rsp = new CmdRspAttackMonsterBoss();
            reply.ext_info1.rsp_attack_monster_boss = rsp;
            rsp.loss_hp = loss;
            rsp.army_result.AddRange(CityLosses(req.army_info.army, bossVO.atk));
            if (boss.left_hp == 0)
            {
                CitySetSource(5, CityGetSource(5) + (ulong)bossVO.awardSilver);
                CitySetSource(4, CityGetSource(4) + (ulong)bossVO.awardOil);
                State.User.base_info.cash += bossVO.awardCash;
                AwardInfo silver = new AwardInfo();
                silver.type = AwardType.AWARD_SOURCE_RECOVER;
                silver.id = 5;
                silver.param = bossVO.awardSilver;
                rsp.kill_award.Add(silver);
                AwardInfo oil = new AwardInfo();
                oil.type = AwardType.AWARD_SOURCE_RECOVER;
                oil.id = 4;
                oil.param = bossVO.awardOil;
                rsp.kill_award.Add(oil);
                CityMonsterBossVO next = CityMonsterBossProxy.instance.getMonsterBossByID(boss.layer + 1);
                if (next != null)
                {
                    boss.layer += 1;
                    boss.hp = next.life;
                    boss.left_hp = next.life;
                }
                CityPushCash();
            }
            MonsterBossInfo copy = new MonsterBossInfo();
            copy.layer = boss.layer;
            copy.hp = boss.hp;
            copy.left_hp = boss.left_hp;
            rsp.monster_boos_info = copy;
            return reply;
        }
    }
}

using System.Collections.Generic;
using data;

/// <summary>
/// Monsters inside the city and the city boss: their state from the login data
/// (building_info.inside_monster_info, monster_boss_info) and the fight replies, the attack
/// requests, and which monster groups (zones of the city) are open. Group g is open once the hero
/// has reached level g (groups 0 and 1 always); a hero level-up opens the next zone
/// (UnlockNewZoneCommand). Lower-case dispatcher: ON_CITY_MONSTER_UPDATE, ON_FIGHT_CITY_MONSTER
/// (data CmdRspMonsterInsideAttack), ON_FIGHT_CITY_MONSTER_BOSS (data CmdRspAttackMonsterBoss),
/// ON_KILL_CITY_MONSTER (data: place), ON_KILL_CITY_MONSTER_BOSS, ON_NEW_ZONE_UNLOCKED (data: open groups).
/// </summary>
public class CityMonsterService : EventDispatcher
{
    public const string ON_CITY_MONSTER_UPDATE = "ON_CITY_MONSTER_UPDATE";
    public const string ON_FIGHT_CITY_MONSTER = "ON_FIGHT_CITY_MONSTER";
    public const string ON_FIGHT_CITY_MONSTER_BOSS = "ON_FIGHT_CITY_MONSTER_BOSS";
    public const string ON_KILL_CITY_MONSTER = "ON_KILL_CITY_MONSTER";
    public const string ON_KILL_CITY_MONSTER_BOSS = "ON_KILL_CITY_MONSTER_BOSS";
    public const string ON_NEW_ZONE_UNLOCKED = "ON_NEW_ZONE_UNLOCKED";

    /// <summary>
    /// Kind of inside monster sent with an attack (InsideMonster.type).
    /// </summary>
    public const int MONSTER_TYPE_NORMAL = 1;

    private static CityMonsterService _instance;

    /// <summary>
    /// Groups open so far (-1 until first asked).
    /// </summary>
    private int _unlockedGroups = -1;

    public static CityMonsterService instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new CityMonsterService();
            }
            return _instance;
        }
    }

    public static bool hasInstance()
    {
        return _instance != null;
    }

    public CityMonsterService()
    {
        SocketWrapper.Instance.OnSeverMsg += new SocketWrapper.SeverMsgDelegate(onSeverMsg);
    }

    private InsideMosterData insideData
    {
        get
        {
            if (!LoginService.hasInstance || LoginService.Instance.loginInfo == null)
            {
                return null;
            }
            DBBuilding building = LoginService.Instance.loginInfo.home_user_data.building_info;
            return building == null ? null : building.inside_monster_info;
        }
    }

    /// <summary>
    /// The city boss (the same object as home_user_data.monster_boss_info), or null.
    /// </summary>
    public MonsterBossInfo monsterBossData
    {
        get
        {
            if (!LoginService.hasInstance || LoginService.Instance.loginInfo == null)
            {
                return null;
            }
            return LoginService.Instance.loginInfo.home_user_data.monster_boss_info;
        }
    }

    public InsideMonster getDataByPos(int pos)
    {
        InsideMosterData data = insideData;
        return data == null ? null : data.inside_monster_list.Find(p => p.pos == pos);
    }

    /// <summary>
    /// The monster of this place has been beaten.
    /// </summary>
    public bool getIsDone(int pos)
    {
        InsideMosterData data = insideData;
        return data != null && data.clear_pos.IndexOf(pos) >= 0;
    }

    private static int heroLevel
    {
        get
        {
            DBHeroInfo hero = HeroService.GetInstance.heroInfo;
            return hero == null ? 0 : hero.hero_level;
        }
    }

    public bool getGroupUnlocked(int group)
    {
        if (_unlockedGroups < 0)
        {
            _unlockedGroups = System.Math.Max(1, heroLevel);
        }
        return group <= _unlockedGroups;
    }

    /// <summary>
    /// Opens the zones the hero's level now allows; ON_NEW_ZONE_UNLOCKED when one opened.
    /// </summary>
    public void unlockNewZone()
    {
        int groups = System.Math.Max(1, heroLevel);
        if (_unlockedGroups >= 0 && groups <= _unlockedGroups)
        {
            return;
        }
        _unlockedGroups = groups;
        dispatchEvent(ON_NEW_ZONE_UNLOCKED, groups);
    }

    /// <summary>
    /// Attacks the monster on city place pos with the troops and the hero (in troop heroTroopDex).
    /// </summary>
    public uint reqAtkMonster(List<ArmyDesc> army, int heroTroopDex, int heroID, int pos)
    {
        CityMonsterVO monsterVO = CityMonsterProxy.instance.getMonsterVOByPos(pos);
        CsInfo info = new CsInfo();
        info.cmd = CmdID.ReqMonsterInsideAttack;
        info.ext_info1 = new CsExtInfo1();
        info.ext_info1.req_monster_inside_attack = new CmdReqMonsterInsideAttack();
        info.ext_info1.req_monster_inside_attack.army_info = makeArmyInfo(army, heroTroopDex, heroID);
        info.ext_info1.req_monster_inside_attack.pos = pos;
        info.ext_info1.req_monster_inside_attack.type = MONSTER_TYPE_NORMAL;
        info.ext_info1.req_monster_inside_attack.param = monsterVO != null ? monsterVO.monsterID : 0;
        return SocketWrapper.Instance.SendData(info);
    }

    /// <summary>
    /// Attacks the city boss of the current layer with the troops and the hero.
    /// </summary>
    public uint reqAtkMonsterBoss(List<ArmyDesc> army, int heroTroopDex, int heroID)
    {
        CsInfo info = new CsInfo();
        info.cmd = CmdID.ReqAttackMonsterBoss;
        info.ext_info1 = new CsExtInfo1();
        info.ext_info1.req_attack_monster_boss = new CmdReqAttackMonsterBoss();
        info.ext_info1.req_attack_monster_boss.army_info = makeArmyInfo(army, heroTroopDex, heroID);
        info.ext_info1.req_attack_monster_boss.param = monsterBossData != null ? monsterBossData.layer : 0;
        return SocketWrapper.Instance.SendData(info);
    }

    private static ArmyInfo makeArmyInfo(List<ArmyDesc> army, int heroTroopDex, int heroID)
    {
        ArmyInfo armyInfo = new ArmyInfo();
        armyInfo.uin = LoginService.Instance.userID;
        armyInfo.type = ArmyActionEnum.HOME_MONSTER_ATK;
        armyInfo.army.AddRange(army);
        armyInfo.hero_id = heroID;
        armyInfo.hero_troop_dex = heroTroopDex;
        armyInfo.from_position = LoginService.Instance.userPosition;
        armyInfo.target_position = LoginService.Instance.userPosition;
        return armyInfo;
    }

    private void onSeverMsg(CsInfo info)
    {
        if (info.result != 0 || LoginService.Instance.loginInfo == null || info.ext_info1 == null)
        {
            return;
        }
        switch (info.cmd)
        {
            case CmdID.RspMonsterInsideAttack:
                if (info.ext_info1.rsp_monster_inside_attack != null)
                {
                    onFightMonster(info.ext_info1.rsp_monster_inside_attack);
                }
                break;
            case CmdID.RspAttackMonsterBoss:
                if (info.ext_info1.rsp_attack_monster_boss != null)
                {
                    onFightMonsterBoss(info.ext_info1.rsp_attack_monster_boss);
                }
                break;
        }
    }

    private void onFightMonster(CmdRspMonsterInsideAttack rsp)
    {
        InsideMosterData data = insideData;
        InsideMonster monster = rsp.inside_monster_info;
        bool killed = false;
        if (data != null && monster != null)
        {
            data.inside_monster_list.RemoveAll(p => p.pos == monster.pos);
            if (monster.nleft_hp == 0)
            {
                killed = true;
                if (data.clear_pos.IndexOf(monster.pos) < 0)
                {
                    data.clear_pos.Add(monster.pos);
                }
            }
            else
            {
                data.inside_monster_list.Add(monster);
            }
        }
        applyArmyResult(rsp.army_result);
        grantAwards(rsp.attack_award);
        grantAwards(rsp.kill_award);
        dispatchEvent(ON_FIGHT_CITY_MONSTER, rsp);
        if (killed)
        {
            dispatchEvent(ON_KILL_CITY_MONSTER, monster.pos);
        }
        else
        {
            // A monster still standing shows its new life.
            dispatchEvent(ON_CITY_MONSTER_UPDATE, monster);
        }
    }

    private void onFightMonsterBoss(CmdRspAttackMonsterBoss rsp)
    {
        MonsterBossInfo boss = monsterBossData;
        if (rsp.monster_boos_info != null)
        {
            if (boss == null)
            {
                LoginService.Instance.loginInfo.home_user_data.monster_boss_info = rsp.monster_boos_info;
            }
            else
            {
                boss.layer = rsp.monster_boos_info.layer;
                boss.hp = rsp.monster_boos_info.hp;
                boss.left_hp = rsp.monster_boos_info.left_hp;
            }
        }
        applyArmyResult(rsp.army_result);
        grantAwards(rsp.kill_award);
        dispatchEvent(ON_FIGHT_CITY_MONSTER_BOSS, rsp);
        if (rsp.kill_award != null && rsp.kill_award.Count > 0)
        {
            dispatchEvent(ON_KILL_CITY_MONSTER_BOSS, rsp);
        }
    }

    /// <summary>
    /// The troops' losses: armylose units of each type leave the army, armyrecover of them wait in
    /// the repair center.
    /// </summary>
    private static void applyArmyResult(List<ArmyResult> results)
    {
        if (results == null)
        {
            return;
        }
        CUserData userData = LoginService.Instance.loginInfo.home_user_data;
        foreach (ArmyResult result in results)
        {
            ArmyDesc desc = LoginService.Instance.getArmyDescByType(result.type);
            if (desc != null)
            {
                desc.soldier_num = System.Math.Max(0, desc.soldier_num - result.armylose);
            }
            if (result.armyrecover > 0 && userData.building_info != null && userData.building_info.hospital_info != null)
            {
                List<ArmyDesc> hurt = userData.building_info.hospital_info.hurt_army;
                ArmyDesc hurtDesc = hurt.Find(p => p.soldier_type == result.type);
                if (hurtDesc == null)
                {
                    hurtDesc = new ArmyDesc();
                    hurtDesc.soldier_type = result.type;
                    hurt.Add(hurtDesc);
                }
                hurtDesc.soldier_num += result.armyrecover;
            }
        }
    }

    private static void grantAwards(List<AwardInfo> awards)
    {
        if (awards != null && awards.Count > 0)
        {
            new HandleAwardListCommand().excute(awards);
        }
    }
}

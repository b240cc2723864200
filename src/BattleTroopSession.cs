using System;
using System.Collections.Generic;
using data;

/// <summary>
/// Troop choice for one march: why the troop screen is open (reason, action type, target monster)
/// and the troops chosen so far (list), with the figures the screen shows. The openers set reason
/// and the target fields before BattleTroopView.create(); the view calls reset() on Start, which
/// clears only the chosen troops. Lower-case dispatcher: ON_TROOP_CHANGE, ON_NUM_CHANGE.
/// </summary>
public class BattleTroopSession : EventDispatcher
{
    private static BattleTroopSession _instance;

    public static BattleTroopSession instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new BattleTroopSession();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Troops chosen for the march: id = slot index, type = unit id, num = units.
    /// </summary>
    public List<TroopVO> list = new List<TroopVO>();

    public SendTroopReasoinEnum reason { get; set; }

    public int armyActionType { get; set; }

    /// <summary>
    /// Map monster id (MF) or city monster id (CITY_MF) the march goes against.
    /// </summary>
    public int monsterID { get; set; }

    /// <summary>
    /// City place of the monster (CITY_MF).
    /// </summary>
    public int cityMonsterPos { get; set; }

    /// <summary>
    /// Clears the chosen troops (not the reason or target) and tells the screen.
    /// </summary>
    public void reset()
    {
        list.Clear();
        dispatchEvent(BattleTroopSessionEventEnum.ON_TROOP_CHANGE);
        dispatchEvent(BattleTroopSessionEventEnum.ON_NUM_CHANGE);
    }

    /// <summary>
    /// Unit types (BattleUnitVO) the player owns at least one free unit of, in army order.
    /// </summary>
    public List<object> getArmySource()
    {
        List<object> pSource = new List<object>();
        if (LoginService.Instance.loginInfo == null || LoginService.Instance.loginInfo.home_user_data.army_info == null)
        {
            return pSource;
        }
        foreach (ArmyDesc pDesc in LoginService.Instance.loginInfo.home_user_data.army_info.army)
        {
            if (pDesc.soldier_num <= 0)
            {
                continue;
            }
            BattleUnitVO pUnitVO = BattleUnitProxy.instance.getUnitVOByID(pDesc.soldier_type);
            if (pUnitVO != null)
            {
                pSource.Add(pUnitVO);
            }
        }
        return pSource;
    }

    public bool haveAvialiableArmy
    {
        get { return getArmySource().Count > 0; }
    }

    /// <summary>
    /// Some units wait in the repair center or are being repaired.
    /// </summary>
    public bool haveRepaireTroop
    {
        get
        {
            if (LoginService.Instance.loginInfo == null)
            {
                return false;
            }
            HospitalInfo pHospital = LoginService.Instance.loginInfo.home_user_data.building_info == null ? null : LoginService.Instance.loginInfo.home_user_data.building_info.hospital_info;
            if (pHospital == null)
            {
                return false;
            }
            return pHospital.hurt_army.Exists(p => p.soldier_num > 0) || pHospital.repear_army.Exists(p => p.soldier_num > 0);
        }
    }

    /// <summary>
    /// Units of this unit id owned and not yet put in a chosen troop.
    /// </summary>
    public int getLeftNumByArmyType(int unitID)
    {
        ArmyDesc pDesc = LoginService.Instance.getArmyDescByType(unitID);
        int nOwned = pDesc == null ? 0 : pDesc.soldier_num;
        int nChosen = 0;
        foreach (TroopVO pTroop in list)
        {
            if (pTroop.type == unitID)
            {
                nChosen += pTroop.num;
            }
        }
        return Math.Max(0, nOwned - nChosen);
    }

    /// <summary>
    /// The hero may join this march: the player has a free hero (status 0) and the march is the
    /// player's own (attacks, monster fights, starting a rally), not a reinforcement or rally support.
    /// </summary>
    public bool canUseHero
    {
        get
        {
            HeroService pHeroService = HeroService.GetInstance;
            if (!pHeroService.hasHero || pHeroService.heroInfo.status != 0)
            {
                return false;
            }
            switch (reason)
            {
                case SendTroopReasoinEnum.REINFORCE:
                case SendTroopReasoinEnum.REINFORCE_MIRACLE:
                case SendTroopReasoinEnum.MASS_SUPPORT:
                case SendTroopReasoinEnum.UNLOCK_AND_MASS:
                    return false;
            }
            return true;
        }
    }

    /// <summary>
    /// A chosen troop carries the hero.
    /// </summary>
    public bool hasHero
    {
        get { return list.Exists(p => p.hasHero); }
    }

    /// <summary>
    /// Slot of the troop carrying the hero (0 when none).
    /// </summary>
    public int heroTroopDex
    {
        get
        {
            TroopVO pTroop = list.Find(p => p.hasHero);
            return pTroop == null ? 0 : pTroop.id;
        }
    }

    /// <summary>
    /// Extra units the hero leads in a troop of the given unit category: the hero's base capacity
    /// (hero_change_info.hero_cap) plus the hero-capacity buffs for that category.
    /// </summary>
    public int getHeroCap(int armyType)
    {
        if (LoginService.Instance.loginInfo == null || !HeroService.GetInstance.hasHero)
        {
            return 0;
        }
        HeroChangeInfo pChange = LoginService.Instance.loginInfo.home_user_data.hero_change_info;
        int nCap = pChange == null ? 0 : pChange.hero_cap;
        return nCap + CalBuffUtil.getBuffByTec(new List<int> { CalBuffUtil.FUNC_HERO_CAP }, armyType);
    }

    /// <summary>
    /// Troops a march may hold: the stronghold's troopNum (at least 1).
    /// </summary>
    public int troopNum
    {
        get
        {
            StrongHoldVO pStrongHoldVO = CalBuffUtil.getStrongHoldVO();
            if (pStrongHoldVO == null || pStrongHoldVO.troopNum < 1)
            {
                return 1;
            }
            return pStrongHoldVO.troopNum;
        }
    }

    /// <summary>
    /// Units the chosen troops may hold: each troop's size for its category, plus the hero's
    /// capacity in the hero's troop. With nothing chosen, troopNum troops of the basic size.
    /// </summary>
    public int totalArmyNum
    {
        get
        {
            if (list.Count == 0)
            {
                return troopNum * CalBuffUtil.getArmyNumPerTroopByTecAndStrongHoldAndVIPAndDataCenter(0);
            }
            int nTotal = 0;
            foreach (TroopVO pTroop in list)
            {
                BattleUnitVO pUnitVO = BattleUnitProxy.instance.getUnitVOByID(pTroop.type);
                int nType = pUnitVO == null ? 0 : pUnitVO.type;
                nTotal += CalBuffUtil.getArmyNumPerTroopByTecAndStrongHoldAndVIPAndDataCenter(nType);
                if (pTroop.hasHero)
                {
                    nTotal += getHeroCap(nType);
                }
            }
            return nTotal;
        }
    }

    public int totalChoosedNum
    {
        get
        {
            int nTotal = 0;
            foreach (TroopVO pTroop in list)
            {
                nTotal += pTroop.num;
            }
            return nTotal;
        }
    }

    /// <summary>
    /// Resources the chosen troops can carry: units x transport capacity.
    /// </summary>
    public long totalCarry
    {
        get
        {
            long lTotal = 0;
            foreach (TroopVO pTroop in list)
            {
                BattleUnitVO pUnitVO = BattleUnitProxy.instance.getUnitVOByID(pTroop.type);
                if (pUnitVO != null)
                {
                    lTotal += (long)pUnitVO.transportCapacity * pTroop.num;
                }
            }
            return lTotal;
        }
    }

    /// <summary>
    /// Move speed of the slowest chosen unit (100 when nothing is chosen).
    /// </summary>
    public int slowestUnitMoveSpeed
    {
        get
        {
            int nSlowest = int.MaxValue;
            foreach (TroopVO pTroop in list)
            {
                BattleUnitVO pUnitVO = BattleUnitProxy.instance.getUnitVOByID(pTroop.type);
                if (pUnitVO != null && pTroop.num > 0 && pUnitVO.moveSpeed < nSlowest)
                {
                    nSlowest = pUnitVO.moveSpeed;
                }
            }
            return nSlowest == int.MaxValue ? WorldDistance.BASE_MOVE_SPEED : nSlowest;
        }
    }

    /// <summary>
    /// Every chosen troop holds a single unit (the screen warns before sending such a march).
    /// </summary>
    public bool have1UnitEveryTroop()
    {
        if (list.Count == 0)
        {
            return false;
        }
        return list.TrueForAll(p => p.num == 1);
    }

    /// <summary>
    /// Sets the units of a chosen troop, limited to the units left of its type and to the troop's
    /// size, and tells the screen.
    /// </summary>
    public void setTroopNum(TroopVO pTroop, int nNum)
    {
        BattleUnitVO pUnitVO = BattleUnitProxy.instance.getUnitVOByID(pTroop.type);
        int nType = pUnitVO == null ? 0 : pUnitVO.type;
        int nMax = pTroop.num + getLeftNumByArmyType(pTroop.type);
        int nCap = CalBuffUtil.getArmyNumPerTroopByTecAndStrongHoldAndVIPAndDataCenter(nType) + (pTroop.hasHero ? getHeroCap(nType) : 0);
        pTroop.num = Math.Max(0, Math.Min(nNum, Math.Min(nMax, nCap)));
        dispatchEvent(BattleTroopSessionEventEnum.ON_NUM_CHANGE);
    }

    /// <summary>
    /// Adds a troop of the given unit id (manual choice) when a slot is free; the number is limited
    /// as in setTroopNum. Returns the troop, or null when the march is full or no unit is left.
    /// </summary>
    public TroopVO addTroop(int unitID, int nNum)
    {
        if (list.Count >= troopNum || getLeftNumByArmyType(unitID) <= 0)
        {
            return null;
        }
        TroopVO pTroop = new TroopVO();
        pTroop.id = list.Count;
        pTroop.type = unitID;
        pTroop.num = 0;
        list.Add(pTroop);
        setTroopNum(pTroop, nNum);
        dispatchEvent(BattleTroopSessionEventEnum.ON_TROOP_CHANGE);
        return pTroop;
    }
}

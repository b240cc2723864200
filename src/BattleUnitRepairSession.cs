using System;
using System.Collections.Generic;
using data;

/// <summary>
/// Repair selection for one building: the repair center (damaged troops waiting in
/// building_info.hospital_info.hurt_army) or the defence building (destroyed defence units in
/// defence_info.destory_list). Per unit type how many can be repaired and how many are selected,
/// and the cost of the selection: REPAIR_COST_RATE of the units' build resources and
/// REPAIR_TIME_RATE of their build time, or the cash price to repair at once. Dispatches
/// ON_REPAIR_UNIT_CHANGE when the list or the selection changes.
/// </summary>
public class BattleUnitRepairSession : TInstanceWithEventDispatcher<BattleUnitRepairSession>
{
    public const string ON_REPAIR_UNIT_CHANGE = "ON_REPAIR_UNIT_CHANGE";

    public const float REPAIR_COST_RATE = 0.5f;
    public const float REPAIR_TIME_RATE = 0.5f;

    public BuildingVO pBuildingVO { get; private set; }

    public bool bIsDefence { get; private set; }

    public List<RepairUnitVO> pRepairUnitList { get; private set; }

    public RepairUnitVO pActiveRepairUnit { get; set; }

    /// <summary>
    /// Starts the selection for a building; isDefence: destroyed defence units, else damaged troops.
    /// </summary>
    public void CreateSession(BuildingVO pVO, bool isDefence)
    {
        pBuildingVO = pVO;
        bIsDefence = isDefence;
        pActiveRepairUnit = null;
        pRepairUnitList = null;
        GenerateRepairUnitList();
    }

    /// <summary>
    /// Rebuilds the list from the player's data, keeping the selected numbers (up to what can now
    /// be repaired).
    /// </summary>
    public void GenerateRepairUnitList()
    {
        Dictionary<int, int> pSelected = new Dictionary<int, int>();
        if (pRepairUnitList != null)
        {
            foreach (RepairUnitVO pVO in pRepairUnitList)
            {
                pSelected[pVO.nUnitID] = pVO.nSelectRepairCount;
            }
        }
        List<RepairUnitVO> pList = new List<RepairUnitVO>();
        foreach (KeyValuePair<int, int> pair in GetRepairableUnits(bIsDefence))
        {
            BattleUnitVO pUnitVO = BattleUnitProxy.instance.getUnitVOByID(pair.Key);
            if (pUnitVO == null || pair.Value <= 0)
            {
                continue;
            }
            RepairUnitVO pRepairVO = new RepairUnitVO(pUnitVO, pair.Value);
            int nSelected;
            if (pSelected.TryGetValue(pair.Key, out nSelected))
            {
                pRepairVO.nSelectRepairCount = Math.Min(nSelected, pair.Value);
            }
            pList.Add(pRepairVO);
        }
        pRepairUnitList = pList;
        if (pActiveRepairUnit != null)
        {
            pActiveRepairUnit = pList.Find(p => p.nUnitID == pActiveRepairUnit.nUnitID);
        }
        DispatchEvent(ON_REPAIR_UNIT_CHANGE);
    }

    /// <summary>
    /// Units waiting for repair, by unit id, in the player's data.
    /// </summary>
    public static List<KeyValuePair<int, int>> GetRepairableUnits(bool isDefence)
    {
        List<KeyValuePair<int, int>> pList = new List<KeyValuePair<int, int>>();
        if (!LoginService.hasInstance || LoginService.Instance.loginInfo == null)
        {
            return pList;
        }
        CUserData pUserData = LoginService.Instance.loginInfo.home_user_data;
        if (isDefence)
        {
            if (pUserData.defence_info != null)
            {
                foreach (DefenceInfo pInfo in pUserData.defence_info.destory_list)
                {
                    pList.Add(new KeyValuePair<int, int>(pInfo.id, pInfo.num));
                }
            }
        }
        else if (pUserData.building_info != null && pUserData.building_info.hospital_info != null)
        {
            foreach (ArmyDesc pDesc in pUserData.building_info.hospital_info.hurt_army)
            {
                pList.Add(new KeyValuePair<int, int>(pDesc.soldier_type, pDesc.soldier_num));
            }
        }
        return pList;
    }

    /// <summary>
    /// Selects nCount units of a type (0 .. what can be repaired).
    /// </summary>
    public void SetSelectCount(RepairUnitVO pVO, int nCount)
    {
        if (pVO == null)
        {
            return;
        }
        pVO.nSelectRepairCount = Math.Max(0, Math.Min(nCount, pVO.nRepairableCount));
        DispatchEvent(ON_REPAIR_UNIT_CHANGE);
    }

    public void SelectALLUnit()
    {
        if (pRepairUnitList == null)
        {
            return;
        }
        foreach (RepairUnitVO pVO in pRepairUnitList)
        {
            pVO.nSelectRepairCount = pVO.nRepairableCount;
        }
        DispatchEvent(ON_REPAIR_UNIT_CHANGE);
    }

    public int nTotalSelectCount
    {
        get
        {
            int nTotal = 0;
            if (pRepairUnitList != null)
            {
                foreach (RepairUnitVO pVO in pRepairUnitList)
                {
                    nTotal += pVO.nSelectRepairCount;
                }
            }
            return nTotal;
        }
    }

    /// <summary>
    /// Resource nResID (1..5) the selection costs: REPAIR_COST_RATE of the build cost, rounded up,
    /// e.g. 10 units of build cost 30 cost ceil(10 * 30 * 0.5) = 150.
    /// </summary>
    public ulong GetTotalResourceCostByResID(int nResID)
    {
        double dTotal = 0;
        if (pRepairUnitList != null)
        {
            foreach (RepairUnitVO pVO in pRepairUnitList)
            {
                List<ulong> pCost = pVO.pBattleUnitVO.buildResCostList;
                if (pVO.nSelectRepairCount > 0 && pCost != null && nResID >= 1 && nResID <= pCost.Count)
                {
                    dTotal += (double)pCost[nResID - 1] * pVO.nSelectRepairCount;
                }
            }
        }
        return (ulong)Math.Ceiling(dTotal * REPAIR_COST_RATE);
    }

    /// <summary>
    /// Seconds to repair the selection: REPAIR_TIME_RATE of the units' build time.
    /// </summary>
    public int nTotalTrainingTimeWithRate
    {
        get
        {
            double dTotal = 0;
            if (pRepairUnitList != null)
            {
                foreach (RepairUnitVO pVO in pRepairUnitList)
                {
                    dTotal += (double)pVO.pBattleUnitVO.buildtime * pVO.nSelectRepairCount;
                }
            }
            return (int)Math.Ceiling(dTotal * REPAIR_TIME_RATE);
        }
    }

    /// <summary>
    /// Cash to repair the selection at once (its missing resources and its time).
    /// </summary>
    public int nTotalInstantPrice
    {
        get
        {
            if (nTotalSelectCount == 0)
            {
                return 0;
            }
            List<int> pCosts = new List<int>();
            for (int i = 1; i <= 5; i++)
            {
                pCosts.Add((int)Math.Min(GetTotalResourceCostByResID(i), (ulong)int.MaxValue));
            }
            return new NeedCashCalculator(pCosts, nTotalTrainingTimeWithRate).noSourceCost;
        }
    }

    /// <summary>
    /// The selection as the repair request sends it.
    /// </summary>
    public List<ArmyDesc> GetSelectedArmy()
    {
        List<ArmyDesc> pList = new List<ArmyDesc>();
        if (pRepairUnitList != null)
        {
            foreach (RepairUnitVO pVO in pRepairUnitList)
            {
                if (pVO.nSelectRepairCount > 0)
                {
                    ArmyDesc pDesc = new ArmyDesc();
                    pDesc.soldier_type = pVO.nUnitID;
                    pDesc.soldier_num = pVO.nSelectRepairCount;
                    pList.Add(pDesc);
                }
            }
        }
        return pList;
    }
}

using System;
using System.Collections.Generic;
using data;

/// <summary>
/// Buff figures, in 1/10000 (2500 = +25 %) unless named otherwise. The server sends the player's
/// passive buffs (research, buildings, hero skills) as totals per function id in
/// home_user_data.hero_change_info.buf_list (func, value, func_param); active items add their
/// ItemVO.nParam to their function (ItemVO.nItemFunc) while their buff in buff_info.item_buff has
/// not ended. VIP perks (VIPVO.str*) and the data center (DataCenterVO) add to march speed and troop
/// size.
/// </summary>
public class CalBuffUtil
{
    // Function ids of the function table used here.
    public const int FUNC_MARCH_SPEED = 51;
    public const int FUNC_HERO_MARCH_SPEED = 52;
    public const int FUNC_MISSILE_SPEED = 53;
    /// <summary>Units per troop; func_param is the unit category (0 = every category).</summary>
    public const int FUNC_TROOP_MEN = 54;
    public const int FUNC_CORPS_NUM = 55;
    /// <summary>Units the hero leads on top of a troop; func_param is the unit category (0 = every category).</summary>
    public const int FUNC_HERO_CAP = 56;

    /// <summary>
    /// Sum of the passive buffs of the given functions (func_param ignored).
    /// </summary>
    public static int getBuffByTec(List<int> funcIDs)
    {
        return getBuffByTec(funcIDs, null);
    }

    /// <summary>
    /// Sum of the passive buffs of the given functions; with param (an int) only the entries whose
    /// func_param is that value or 0 count.
    /// </summary>
    public static int getBuffByTec(List<int> funcIDs, object param)
    {
        int nTotal = 0;
        if (funcIDs == null || !hasUserData)
        {
            return 0;
        }
        HeroChangeInfo pChange = LoginService.Instance.loginInfo.home_user_data.hero_change_info;
        if (pChange == null || pChange.buf_list == null)
        {
            return 0;
        }
        foreach (BufStatusInfo pInfo in pChange.buf_list)
        {
            if (funcIDs.IndexOf(pInfo.func) < 0)
            {
                continue;
            }
            if (param is int && pInfo.func_param != 0 && pInfo.func_param != (int)param)
            {
                continue;
            }
            nTotal += pInfo.value;
        }
        return nTotal;
    }

    public static float getTotalBuff(List<int> funcIDs)
    {
        return getTotalBuff(funcIDs, null, true);
    }

    /// <summary>
    /// Passive buffs plus, when withItemBuff, the running item buffs of the given functions.
    /// </summary>
    public static float getTotalBuff(List<int> funcIDs, object param, bool withItemBuff)
    {
        float fTotal = getBuffByTec(funcIDs, param);
        if (withItemBuff)
        {
            fTotal += getItemBuff(funcIDs);
        }
        return fTotal;
    }

    /// <summary>
    /// Sum of ItemVO.nParam of the item buffs still running whose item function is one of funcIDs.
    /// </summary>
    public static int getItemBuff(List<int> funcIDs)
    {
        if (funcIDs == null || !hasUserData)
        {
            return 0;
        }
        BuffInfo pBuffInfo = LoginService.Instance.loginInfo.home_user_data.buff_info;
        if (pBuffInfo == null || pBuffInfo.item_buff == null)
        {
            return 0;
        }
        int nNow = LoginService.Instance.serverTime;
        int nTotal = 0;
        foreach (ItemBuff pBuff in pBuffInfo.item_buff)
        {
            if ((long)pBuff.end_time <= nNow)
            {
                continue;
            }
            ItemVO pItemVO = PackService.FindItemVO(pBuff.item_id);
            if (pItemVO != null && funcIDs.IndexOf(pItemVO.nItemFunc) >= 0)
            {
                nTotal += (int)pItemVO.nParam;
            }
        }
        return nTotal;
    }

    /// <summary>
    /// March speed buff: passive and item buffs, the VIP march-speed perk and the data center;
    /// with the hero also the hero's march-speed buff.
    /// </summary>
    public static float getMartchSpeedTotalBuff(bool withHero)
    {
        List<int> pFuncs = new List<int> { FUNC_MARCH_SPEED };
        if (withHero)
        {
            pFuncs.Add(FUNC_HERO_MARCH_SPEED);
        }
        float fBuff = getTotalBuff(pFuncs, null, true);
        VIPVO pVIPVO = getVIPVO();
        if (pVIPVO != null)
        {
            fBuff += parseBuffText(pVIPVO.strMarchspeed, true);
        }
        DataCenterVO pDataCenterVO = getDataCenterVO();
        if (pDataCenterVO != null)
        {
            fBuff += pDataCenterVO.marchSpeedAdd;
        }
        return fBuff;
    }

    public static float getMissileSpeedTecBuff()
    {
        return getBuffByTec(new List<int> { FUNC_MISSILE_SPEED });
    }

    /// <summary>
    /// Units one troop of the given category may hold: the stronghold's troopMen, plus research,
    /// the VIP army-cap perk and the data center's addArmyNum.
    /// </summary>
    public static int getArmyNumPerTroopByTecAndStrongHoldAndVIPAndDataCenter(int armyType)
    {
        int nNum = 0;
        StrongHoldVO pStrongHoldVO = getStrongHoldVO();
        if (pStrongHoldVO != null)
        {
            nNum += pStrongHoldVO.troopMen;
        }
        nNum += getBuffByTec(new List<int> { FUNC_TROOP_MEN }, armyType);
        VIPVO pVIPVO = getVIPVO();
        if (pVIPVO != null)
        {
            nNum += (int)parseBuffText(pVIPVO.strArmycap, false);
        }
        DataCenterVO pDataCenterVO = getDataCenterVO();
        if (pDataCenterVO != null)
        {
            nNum += Convert.ToInt32(pDataCenterVO.addArmyNum);
        }
        return nNum;
    }

    /// <summary>
    /// Troops that may be out at once: the stronghold's cropsNum plus research.
    /// </summary>
    public static int getMaxCorpsNum()
    {
        int nNum = 0;
        StrongHoldVO pStrongHoldVO = getStrongHoldVO();
        if (pStrongHoldVO != null)
        {
            nNum += pStrongHoldVO.cropsNum;
        }
        return nNum + getBuffByTec(new List<int> { FUNC_CORPS_NUM });
    }

    /// <summary>
    /// Config row of the player's stronghold, or null without one.
    /// </summary>
    public static StrongHoldVO getStrongHoldVO()
    {
        if (!hasUserData)
        {
            return null;
        }
        List<BuildingVO> pList = BuildingService.instance.getBuildingListByType(BuildType.STRONGHOLD);
        if (pList.Count == 0 || pList[0].advancedVO == null)
        {
            return null;
        }
        return StrongHoldProxy.instance.getStrongHoldVOByID(pList[0].advancedVO.id);
    }

    /// <summary>
    /// Data center row of the level the player owns, or null without a data center.
    /// </summary>
    public static DataCenterVO getDataCenterVO()
    {
        if (!hasUserData)
        {
            return null;
        }
        List<DataCenterVO> pList = DataCenterProxy.instance.getDataCenterVOList();
        if (pList == null)
        {
            return null;
        }
        List<BuildingVO> pOwned = BuildingService.instance.getBuildingList();
        return pList.Find(delegate (DataCenterVO p) {
            return pOwned.Find(b => b.advancedVO != null && b.advancedVO.id == p.buildID) != null;
        });
    }

    private static VIPVO getVIPVO()
    {
        if (!hasUserData || LoginService.Instance.loginInfo.home_user_data.vip_info == null)
        {
            return null;
        }
        return VIPProxy.instance.getVIPVOByLevel(LoginService.Instance.loginInfo.home_user_data.vip_info.vip_level);
    }

    /// <summary>
    /// The number in a perk text (VIPVO.str*, e.g. "March speed +5%"): "" or no number = none; a
    /// number followed by "%" is 1/100 % when asPercent (+5% = 500); otherwise the number as is.
    /// </summary>
    public static float parseBuffText(string strValue, bool asPercent)
    {
        System.Text.RegularExpressions.Match pMatch = string.IsNullOrEmpty(strValue) ? null
            : System.Text.RegularExpressions.Regex.Match(strValue, @"([-+]?\d+(?:\.\d+)?)\s*(%?)");
        if (pMatch == null || !pMatch.Success)
        {
            return 0f;
        }
        float fValue = float.Parse(pMatch.Groups[1].Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
        if (asPercent && pMatch.Groups[2].Value == "%")
        {
            return fValue * 100f;
        }
        return fValue;
    }

    private static bool hasUserData
    {
        get { return LoginService.hasInstance && LoginService.Instance.loginInfo != null && LoginService.Instance.loginInfo.home_user_data != null; }
    }
}

/*
 * Turns a weapon type code into a config key prefix and reads that weapon's name, descriptions,
 * five resource costs and build time from SuperWeaponConfProxy. The full description fills
 * placeholders with values raised by tech buffs. fillSource compares the resource costs against
 * the player's amounts, realCostTime scales the base build time by a summed buff, and noSourceCost
 * passes costs and base time to NeedCashCalculator. Every property recomputes on each read;
 * nothing is cached.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class SWAdvancedVO
{
    public int type;

    public SWAdvancedVO(int t)
    {
        type = t;
    }
    /// <summary>
    /// Types 1, 2 and 3 get their own prefix; any other type gives an empty prefix, so keys are
    /// read without one.
    /// </summary>
    string preStr
    {
        get
        {
            if (type == 1)
            {
                return "nuclear_";
            }
            if (type == 2)
            {
                return "shield_";
            }
            else if (type == 3)
            {
                return "iron_";
            }
            return string.Empty;
        }
    }
		
    //兵种名字
    public string name
    {
        get
        {
			return SuperWeaponConfProxy.instance.getParam (preStr+"name");
        }
    }
    //生产需要资源--------------------
    public List<int> needSource
    {
        get
        {
            List<int> resNeed = new List<int>();
            // Reads keys build_res1 to build_res5, so index i-1 holds the cost of resource i.
            for (int i = 1; i <= 5; ++i)
            {
				resNeed.Add(SuperWeaponConfProxy.instance.GetIntParam(preStr+"build_res" + i));
            }
            return resNeed;
        }
    }
	
    public string desc
    {
        get
        {
			string d = SuperWeaponConfProxy.instance.getParam (preStr+"desc");
            if (type == 1)
            {
                int dam = SuperWeaponConfProxy.instance.GetIntParam("nuclear_centerdam");
                var tecLst1 = new List<int> { 41 };
                dam = dam + CalBuffUtil.getBuffByTec(tecLst1);
                // Area damage is a percentage of the buffed centre damage, e.g. 1000 with ratio 30
                // gives 300.
                int dam2 = (int)((dam * 1.0f * SuperWeaponConfProxy.instance.GetIntParam("nuclear_scopedamratio")) / 100);
                d = d.Replace(LM.GetParam(0), dam.ToString());
                d = d.Replace(LM.GetParam(1), dam2.ToString());
            }
            if (type == 2)
            {
                int timeShield = SuperWeaponConfProxy.instance.GetIntParam("shield_max_duration");
                var tecLst1 = new List<int> { 42 };
                int time = timeShield + CalBuffUtil.getBuffByTec(tecLst1, null);
                d = d.Replace(LM.GetParam(0), time.ToString());
            }
            if (type == 3)
            {
                var tecLst2 = new List<int> { 44 };
                // The buff is in units of 1/10000, so 500 adds 5%: a duration of 60 becomes 63.
                float pasAndTec = CalBuffUtil.getBuffByTec(tecLst2) / 10000.0f;
                int lastTime = (int)(SuperWeaponConfProxy.instance.GetIntParam("iron_duration_time") * (1.0f + pasAndTec));
                d = d.Replace(LM.GetParam(0), lastTime.ToString());
            }
            return d;
        }

    }

    public string simpleDesc
    {
        get
        {
			return SuperWeaponConfProxy.instance.getParam (preStr+"simple_desc");
        }
    }

    public int costTime
    {
        get
        {
			return SuperWeaponConfProxy.instance.GetIntParam (preStr+"buildtime");
        }
    }

    public string icon
    {
        get
        {
            return "icon/other/superWeapon" + type;
        }
    }

    public bool fillSource
    {
        get
        {
            var bFillSource = true;
            for (int i = 1; i <= 5; ++i)
            {
                // Resource i is matched with needSource[i - 1], and the first shortfall ends the
                // loop with false.
                ulong needNum = (ulong)(long)needSource[i - 1];
                if (needNum > LoginService.Instance.getSourceNum(i))
                {
                    bFillSource = false;
                    break;
                }
            }
            return bFillSource;
        }
    }

    public int realCostTime
    {
        get
        {
            var addPcer = CalBuffUtil.getTotalBuff(SplitToIntList.split(ParamConfProxy.instance.getParam("superweapon_construct_effect_func"), '|'));
            // A positive buff divides the time: 100 with 2500 gives 100*10000/12500 = 80. Zero or
            // negative multiplies: -2500 gives 125.
            if (addPcer > 0)
            {
                return (int)((costTime * 1.0f * 10000) / (10000 + addPcer));
            }
            return (int)((costTime * 1.0f * (10000 + Mathf.Abs(addPcer))) / 10000);
        }
    }

    public int noSourceCost
    {
        get
        {
            // Uses the base costTime, not realCostTime, with a fresh cost list on each read.
            var costCalculator = new NeedCashCalculator(needSource, costTime);
            return costCalculator.noSourceCost;
        }
    }
}

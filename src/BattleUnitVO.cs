/*
 * Holds one battle unit type's configured stats, costs and tech lists, and builds icon paths from
 * resid and type. isMeetDependent checks each prerequisite tech by fetching its config from
 * TecConfProxy and reading finished on a TecVO built from it.
 */
using System;
using System.Collections.Generic;

public class BattleUnitVO
{
    public int id;
    public string name;
    public int resid;
    public int damage;
    public int defence;
    public int hp;
    public int rank;
    public int type;

    public List<int> restraintList;
    public List<int> restrainedList;
    public int speed;
    public int exp; //经验
    public int power;
    public List<ulong> buildResCostList;
    public List<int> dependList;
    public ulong buildtime;
    public int transportCapacity;
    public int resourceCost;
    public List<int> timeReducingFuncList;
    public List<int> resourceReducingFuncList;
    public List<int> showTechFuncList;
    public string desc = string.Empty;
    public int moveSpeed = 100;

    public string icon
    {
        get
        {
            // For resid 12 this gives icon/battle/unit/12.
            return "icon/battle/unit/" + resid;
        }
    }

    public String smallIcon
    {
        get
        {
            return "icon/battle/smallunit/" + resid;
        }
    }

    public bool isMeetDependent
    {
        get
        {
            bool isMeet = true;

            foreach (int techID in dependList)
            {
                // Zero entries are skipped, so a list holding only zeros counts as met.
                if (techID == 0)
                    continue;

                TecAdvancedVO techAdvancedVO = TecConfProxy.instance.getTecAdvancedVOByID(techID);

                TecVO techVO = new TecVO(techAdvancedVO);

                // The loop keeps going after a failure; one missing config or one unfinished tech
                // is enough to return false.
                if (techAdvancedVO == null || techVO.finished == false)
                    isMeet = false;
            }

            return isMeet;
        }
    }

    public string unitTypeIcon
    {
        get
        {
            return "icon/unittype/" + type;
        }
    }

}

using System.Collections.Generic;

/// <summary>
/// One building at one level (a row of conf/conf_build_c.xml). The advanced id is (level - 1) * 100 + type:
/// the level-1 row's id is the type, and the row of the level below is id - 100. The fill* checks read
/// the player's buildings, techs and resources as they are now.
/// </summary>
public class BuildAdvancedVO
{
    public int id;
    public int type;
    public int level;
    public string name;
    public string shortName;

    /// <summary>
    /// Advanced id of the next level; 0 at the top level.
    /// </summary>
    public int nextLevelBuildingID;

    /// <summary>
    /// Buildings (advanced ids: type and minimum level) and techs needed before this level can be
    /// built.
    /// </summary>
    public List<int> preBuildList;
    public List<int> preTecList;

    /// <summary>
    /// Cost of resources 1..5, in that order.
    /// </summary>
    public List<ulong> needSourceList;

    public bool isMaxLevel
    {
        get { return nextLevelBuildingID == 0; }
    }

    /// <summary>
    /// True when the player owns, for every required building, one of its type at its level or
    /// higher.
    /// </summary>
    public bool fillPreBuild
    {
        get
        {
            foreach (int nPreID in preBuildList)
            {
                BuildAdvancedVO pPreVO = BuildConfProxy.instance.getBuildAdvancedVOByID(nPreID);
                if (pPreVO == null)
                {
                    return false;
                }
                List<BuildingVO> pOwnList = BuildingService.instance.getBuildingListByType(pPreVO.type);
                if (pOwnList.Find((BuildingVO p) => p.advancedVO.level >= pPreVO.level) == null)
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// True when every required tech is researched.
    /// </summary>
    public bool fillPreTec
    {
        get
        {
            foreach (int nTecID in preTecList)
            {
                if (!AcademyService.instance.getTecFinished(nTecID))
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// True when the player holds at least the cost of each resource.
    /// </summary>
    public bool fillSource
    {
        get
        {
            for (int i = 1; i <= needSourceList.Count; i++)
            {
                if (needSourceList[i - 1] > LoginService.Instance.getSourceNum(i))
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// All requirements of this level are met: buildings, techs and resources.
    /// </summary>
    public bool fillAll
    {
        get { return fillPreBuild && fillPreTec && fillSource; }
    }
}

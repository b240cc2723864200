using System.Collections.Generic;

/// <summary>
/// One base quest row of conf/conf_basemission_c.xml, filled by BaseQuestConfProxy.
/// </summary>
public class BaseQuestVO
{
    public int nID;
    public int nOrder;
    public int nType;
    public int nFunc;
    public int nExp;
    public int nPower;
    public int nResID;

    /// <summary>
    /// Building type and level the quest asks for.
    /// </summary>
    public int targetBuildType;
    public int targetBuildLevel;

    /// <summary>
    /// Building (advanced id) the quest has the player build, and the area it goes to.
    /// </summary>
    public int newBuildID;
    public int targetBuildArea;

    /// <summary>
    /// Reward item ids with their counts at the same index, and the reward amounts of resources 1..n.
    /// </summary>
    public List<int> pItemList;
    public List<int> pItemNumList;
    public List<int> pResourceList;

    public string strName;
    public string strDesc;

    public BaseQuestVO()
    {
    }
}

using System.Collections.Generic;
using data;

/// <summary>
/// The city's buildings, kept in the login data (home_user_data.building_info.building_list) and
/// updated from the server's replies; sends the build and upgrade requests. Lower-case
/// dispatcher: ON_BUILD_UPDATE (data: the BuildingBaseInfo that changed).
/// </summary>
public class BuildingService : EventDispatcher
{
    public const string ON_BUILD_UPDATE = "ON_BUILD_UPDATE";

    private static BuildingService _instance;

    public static BuildingService instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new BuildingService();
            }
            return _instance;
        }
    }

    public static bool hasInstance()
    {
        return _instance != null;
    }

    public BuildingService()
    {
        SocketWrapper.Instance.OnSeverMsg += new SocketWrapper.SeverMsgDelegate(onSeverMsg);
    }

    /// <summary>
    /// The server's building records (empty before login).
    /// </summary>
    public List<BuildingBaseInfo> getBaseBuildings()
    {
        if (!LoginService.hasInstance || LoginService.Instance.loginInfo == null || LoginService.Instance.loginInfo.home_user_data.building_info == null)
        {
            return new List<BuildingBaseInfo>();
        }
        return LoginService.Instance.loginInfo.home_user_data.building_info.building_list;
    }

    /// <summary>
    /// Config row of a building record: its type at its level.
    /// </summary>
    public static BuildAdvancedVO getAdvancedVO(BuildingBaseInfo info)
    {
        List<BuildAdvancedVO> list = BuildConfProxy.instance.getBuildingList();
        return list.Find(p => p.type == info.type && p.level == info.level);
    }

    /// <summary>
    /// The record of the player's building of the type of config row id (any level), or null.
    /// </summary>
    public BuildingBaseInfo getBuildingBaseInfoByID(int id)
    {
        BuildAdvancedVO vo = BuildConfProxy.instance.getBuildAdvancedVOByID(id);
        if (vo == null)
        {
            return null;
        }
        return getBaseBuildings().Find(p => p.type == vo.type);
    }

    public BuildingBaseInfo getBuildingBaseInfoByPos(int pos)
    {
        return getBaseBuildings().Find(p => p.pos == pos);
    }

    public BuildingVO getBuildingVOByPos(int pos)
    {
        BuildingBaseInfo info = getBuildingBaseInfoByPos(pos);
        return info == null ? null : new BuildingVO(info, getAdvancedVO(info));
    }

    /// <summary>
    /// Every building of the player, with its config row.
    /// </summary>
    public List<BuildingVO> getBuildingList()
    {
        List<BuildingVO> list = new List<BuildingVO>();
        foreach (BuildingBaseInfo info in getBaseBuildings())
        {
            BuildAdvancedVO vo = getAdvancedVO(info);
            if (vo != null)
            {
                list.Add(new BuildingVO(info, vo));
            }
        }
        return list;
    }

    public List<BuildingVO> getBuildingListByType(int type)
    {
        return getBuildingList().FindAll(p => p.advancedVO.type == type);
    }

    /// <summary>
    /// Builds config row id (a level-1 row) on city place pos.
    /// </summary>
    public uint reqBuild(int id, int pos)
    {
        CsInfo info = new CsInfo();
        info.cmd = CmdID.ReqBuild;
        info.req_build = new CmdReqBuild();
        info.req_build.id = id;
        info.req_build.pos = pos;
        return SocketWrapper.Instance.SendData(info);
    }

    /// <summary>
    /// Upgrades the building on city place pos to its next level.
    /// </summary>
    public uint reqBuildUpdate(int pos)
    {
        CsInfo info = new CsInfo();
        info.cmd = CmdID.ReqBuildUpdate;
        info.req_build_update = new CmdReqBuildUpdate();
        info.req_build_update.pos = pos;
        return SocketWrapper.Instance.SendData(info);
    }

    /// <summary>
    /// Takes the server's record of a building into the list (replacing the one on the same place)
    /// and tells the screens.
    /// </summary>
    public void updateBuilding(BuildingBaseInfo building)
    {
        if (building == null || LoginService.Instance.loginInfo == null)
        {
            return;
        }
        List<BuildingBaseInfo> list = getBaseBuildings();
        int index = list.FindIndex(p => p.pos == building.pos);
        if (index >= 0)
        {
            list[index] = building;
        }
        else
        {
            list.Add(building);
        }
        dispatchEvent(ON_BUILD_UPDATE, building);
    }

    private void onSeverMsg(CsInfo info)
    {
        if (info.result != 0 || LoginService.Instance.loginInfo == null)
        {
            return;
        }
        switch (info.cmd)
        {
            case CmdID.RspBuild:
                if (info.rsp_build != null)
                {
                    applySource(info.rsp_build.source_change_info);
                    updateBuilding(info.rsp_build.building);
                }
                break;
            case CmdID.RspBuildUpdate:
                if (info.rsp_build_update != null)
                {
                    applySource(info.rsp_build_update.source_change_info);
                    updateBuilding(info.rsp_build_update.building);
                }
                break;
            case CmdID.RspBuildingStop:
                if (info.ext_info1 != null && info.ext_info1.rsp_building_stop != null)
                {
                    applySource(info.ext_info1.rsp_building_stop.source_change_info);
                    updateBuilding(info.ext_info1.rsp_building_stop.building);
                }
                break;
            case CmdID.RspProgressSpeed:
                if (info.rsp_progress_speed != null && info.rsp_progress_speed.building != null)
                {
                    updateBuilding(info.rsp_progress_speed.building);
                }
                break;
        }
    }

    private static void applySource(SourceChangeInfo source)
    {
        if (source != null)
        {
            new HandleSourceChangeInfoCommand().excute(source);
        }
    }
}

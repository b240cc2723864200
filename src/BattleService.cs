using System;
using System.Collections.Generic;
using data;

/// <summary>
/// World-map service: keeps what the server told about the map tiles (mapInfoDic, keyed by
/// PositionUtil.positionToKey), the running monster attack animations (atkList), and sends the
/// march requests (army action, missile launch, reinforcement) and the map info requests.
/// Lower-case dispatcher: ON_MAP_INFO_CHANGE (data: List&lt;string&gt; of the changed keys),
/// ON_ARMY_ACTION (data: the ArmyInfo of a march that left).
/// </summary>
public class BattleService : EventDispatcher
{
    public const string ON_MAP_INFO_CHANGE = "ON_MAP_INFO_CHANGE";
    public const string ON_ARMY_ACTION = "ON_ARMY_ACTION";

    /// <summary>
    /// Seconds an attack animation stays in atkList after it began.
    /// </summary>
    public const int ATK_ANI_TIME = 5;

    private static BattleService _instance;

    public static BattleService Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new BattleService();
            }
            return _instance;
        }
    }

    public static bool hasInstance()
    {
        return _instance != null;
    }

    public Dictionary<string, BattleMapInfoVO> mapInfoDic = new Dictionary<string, BattleMapInfoVO>();

    private List<AtkAniData> _atkList = new List<AtkAniData>();

    /// <summary>
    /// Kingdom at war with the player's kingdom (0 = none).
    /// </summary>
    public int fightingK;

    public BattleService()
    {
        SocketWrapper.Instance.OnSeverMsg += new SocketWrapper.SeverMsgDelegate(onSeverMsg);
    }

    /// <summary>
    /// Attack animations playing now (begun, and less than ATK_ANI_TIME seconds ago); those whose
    /// march has not arrived yet wait in the list.
    /// </summary>
    public List<AtkAniData> atkList
    {
        get
        {
            int nNow = LoginService.hasInstance ? LoginService.Instance.serverTime : 0;
            _atkList.RemoveAll(p => nNow - p.beginTime > ATK_ANI_TIME);
            return _atkList.FindAll(p => p.beginTime <= nNow);
        }
    }

    /// <summary>
    /// Stops the service (disconnect): unhooks from the socket and forgets the map; the next
    /// Instance starts afresh.
    /// </summary>
    public void kill()
    {
        if (SocketWrapper.hasInstance)
        {
            SocketWrapper.Instance.OnSeverMsg -= new SocketWrapper.SeverMsgDelegate(onSeverMsg);
        }
        mapInfoDic.Clear();
        _atkList.Clear();
        if (_instance == this)
        {
            _instance = null;
        }
    }

    public BattleMapInfoVO getBattleMapInfo(Position pos)
    {
        if (pos == null)
        {
            return null;
        }
        BattleMapInfoVO vo;
        mapInfoDic.TryGetValue(PositionUtil.positionToKey(pos), out vo);
        return vo;
    }

    /// <summary>
    /// The kingdom centre (the miracle) of the player's kingdom: the miracle tile when the map
    /// shows one, else the middle tile of the kingdom.
    /// </summary>
    public Position getMapCenterPos()
    {
        int k = LoginService.Instance.loginInfo != null ? LoginService.Instance.userPosition.k : 0;
        foreach (BattleMapInfoVO vo in mapInfoDic.Values)
        {
            if (vo.miracleNode != null && vo.miracleNode.position != null && vo.miracleNode.position.k == k)
            {
                return vo.miracleNode.position;
            }
        }
        Position pos = new Position();
        pos.k = k;
        pos.x = WorldKingdom.TILES / 2;
        pos.y = WorldKingdom.TILES / 2;
        return pos;
    }

    /// <summary>
    /// Sends a march: troops from one position to another with an action type (ArmyActionEnum),
    /// the hero (0 = none) in troop heroTroopDex, and for a monster attack the monster id.
    /// </summary>
    public uint reqArmyAction(List<ArmyDesc> army, int uid, Position from, Position to, int actionType, int heroID, int heroTroopDex, int monsterID)
    {
        return sendArmyAction(makeArmyInfo(army, uid, from, to, actionType, heroID, heroTroopDex, monsterID, 0));
    }

    /// <summary>
    /// Fires missiles (ArmyDesc of missile type ids) at a city.
    /// </summary>
    public uint reqLanuchMissile(List<ArmyDesc> missiles, int uid, Position from, Position to)
    {
        return sendArmyAction(makeArmyInfo(missiles, uid, from, to, ArmyActionEnum.MISSILE, 0, 0, 0, 0));
    }

    /// <summary>
    /// Sends troops to stay in another player's city (or at the miracle) as reinforcements.
    /// </summary>
    public uint reqSendReinforce(List<ArmyDesc> army, int targetUserID, Position to)
    {
        Position from = LoginService.Instance.userPosition;
        return sendArmyAction(makeArmyInfo(army, LoginService.Instance.userID, from, to, ArmyActionEnum.REINFORCE, 0, 0, 0, targetUserID));
    }

    /// <summary>
    /// Asks for the map objects of the given zones; with none, the 3 x 3 zones around the player's
    /// city.
    /// </summary>
    public uint reqMapInfo(List<ZoneVO> zones)
    {
        if (zones == null || zones.Count == 0)
        {
            zones = getZonesAround(LoginService.Instance.userPosition);
        }
        CsInfo info = new CsInfo();
        info.cmd = CmdID.ReqMapInfo;
        info.req_mapinfo = new CmdReqMapInfo();
        foreach (ZoneVO zone in zones)
        {
            Position pos = new Position();
            pos.k = zone.k;
            pos.x = zone.x;
            pos.y = zone.y;
            info.req_mapinfo.zone_list.Add(pos);
        }
        return SocketWrapper.Instance.SendData(info);
    }

    /// <summary>
    /// The zone of a position and the eight around it (those inside the kingdom).
    /// </summary>
    public static List<ZoneVO> getZonesAround(Position pos)
    {
        List<ZoneVO> list = new List<ZoneVO>();
        if (pos == null)
        {
            return list;
        }
        ZoneVO center = ZoneVO.fromTile(pos.k, pos.x, pos.y);
        int nMax = (WorldKingdom.TILES - 1) / ZoneVO.SIZE;
        for (int dx = -1; dx <= 1; dx++)
        {
            for (int dy = -1; dy <= 1; dy++)
            {
                int x = center.x + dx;
                int y = center.y + dy;
                if (x >= 0 && y >= 0 && x <= nMax && y <= nMax)
                {
                    list.Add(new ZoneVO(pos.k, x, y));
                }
            }
        }
        return list;
    }

    private ArmyInfo makeArmyInfo(List<ArmyDesc> army, int uid, Position from, Position to, int actionType, int heroID, int heroTroopDex, int monsterID, int targetUser)
    {
        ArmyInfo armyInfo = new ArmyInfo();
        armyInfo.uin = uid;
        armyInfo.type = actionType;
        if (army != null)
        {
            armyInfo.army.AddRange(army);
        }
        armyInfo.hero_id = heroID;
        armyInfo.hero_troop_dex = heroTroopDex;
        armyInfo.from_position = from;
        armyInfo.target_position = to;
        armyInfo.monster_id = monsterID;
        armyInfo.target_user = targetUser;
        return armyInfo;
    }

    private uint sendArmyAction(ArmyInfo armyInfo)
    {
        CsInfo info = new CsInfo();
        info.cmd = CmdID.ReqArmyAction;
        info.req_armyaction = new CmdReqArmyAction();
        info.req_armyaction.army_info = armyInfo;
        return SocketWrapper.Instance.SendData(info);
    }

    private void onSeverMsg(CsInfo info)
    {
        if (info.result != 0)
        {
            return;
        }
        switch (info.cmd)
        {
            case CmdID.RspMapInfo:
                if (info.rsp_mapinfo != null)
                {
                    updateMapInfo(info.rsp_mapinfo);
                }
                break;
            case CmdID.RspArmyAction:
                if (info.rsp_armyaction != null)
                {
                    onArmyAction(info.rsp_armyaction);
                }
                break;
        }
    }

    /// <summary>
    /// Replaces the objects of the answered zones with the reply's and tells which tiles changed.
    /// </summary>
    private void updateMapInfo(CmdRspMapInfo rsp)
    {
        List<string> changed = new List<string>();
        List<string> keys = new List<string>(mapInfoDic.Keys);
        foreach (Position zone in rsp.zone_list)
        {
            foreach (string key in keys)
            {
                string[] parts = key.Split('_');
                int k = int.Parse(parts[0]);
                int x = int.Parse(parts[1]);
                int y = int.Parse(parts[2]);
                if (k == zone.k && x / ZoneVO.SIZE == zone.x && y / ZoneVO.SIZE == zone.y && mapInfoDic.ContainsKey(key))
                {
                    mapInfoDic.Remove(key);
                    changed.Add(key);
                }
            }
        }
        foreach (MapCityNode node in rsp.city_list)
        {
            getOrAdd(node.position, changed).cityInfo = node;
        }
        foreach (MapMonsterNode node in rsp.monster_list)
        {
            getOrAdd(node.position, changed).monsterNode = node;
        }
        foreach (MapCenterNode node in rsp.center_list)
        {
            getOrAdd(node.position, changed).miracleNode = node;
        }
        foreach (MapSouceNode node in rsp.source_list)
        {
            getOrAdd(node.position, changed).sourceInfo = node;
        }
        foreach (MapCampNode node in rsp.camp_list)
        {
            getOrAdd(node.position, changed).campInfo = node;
        }
        dispatchEvent(ON_MAP_INFO_CHANGE, changed);
    }

    private BattleMapInfoVO getOrAdd(Position pos, List<string> changed)
    {
        string key = PositionUtil.positionToKey(pos);
        BattleMapInfoVO vo;
        if (!mapInfoDic.TryGetValue(key, out vo))
        {
            vo = new BattleMapInfoVO();
            mapInfoDic[key] = vo;
        }
        if (changed.IndexOf(key) < 0)
        {
            changed.Add(key);
        }
        return vo;
    }

    /// <summary>
    /// A march left and joins the armies out. Troops: the army at home is what the server reports.
    /// Missiles: they leave the tactics stock. A hero attack on a map monster starts its animation
    /// when the hero arrives.
    /// </summary>
    private void onArmyAction(CmdRspArmyAction rsp)
    {
        CUserData userData = LoginService.Instance.loginInfo != null ? LoginService.Instance.loginInfo.home_user_data : null;
        if (userData != null && userData.army_info != null && rsp.army_info != null)
        {
            if (rsp.army_info.type == ArmyActionEnum.MISSILE)
            {
                if (userData.tactics_missile != null)
                {
                    foreach (ArmyDesc missile in rsp.army_info.army)
                    {
                        DefenceInfo stock = userData.tactics_missile.defence_list.Find(p => p.id == missile.soldier_type);
                        if (stock != null)
                        {
                            stock.num = Math.Max(0, stock.num - missile.soldier_num);
                        }
                    }
                    userData.tactics_missile.defence_list.RemoveAll(p => p.num <= 0);
                }
            }
            else
            {
                userData.army_info.army.Clear();
                userData.army_info.army.AddRange(rsp.army);
            }
            userData.army_info.out_army.Add(rsp.army_info);
        }
        if (rsp.army_info != null && rsp.army_info.type == ArmyActionEnum.HOME_MONSTER_ATK)
        {
            AtkAniData ani = new AtkAniData();
            ani.aniParam = rsp.army_info.monster_id;
            ani.beginTime = (int)rsp.army_info.end_time;
            ani.startPos = rsp.army_info.target_position;
            _atkList.Add(ani);
        }
        dispatchEvent(ON_ARMY_ACTION, rsp.army_info);
    }
}

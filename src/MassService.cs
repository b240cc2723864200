using System.Collections.Generic;
using data;

/// <summary>
/// Rally (mass attack) requests: start a rally against a target, or unlock a free slot of a rally
/// and send troops to it.
/// </summary>
public class MassService
{
    private static MassService _instance;

    public static MassService instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MassService();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Starts a rally: target (user or place id), rally type, the leader's troops, the rally time
    /// (index into MassSession.MASS_TIMES), the target position (null = the target's city) and the
    /// troop carrying the hero.
    /// </summary>
    public uint reqStartMass(int targetID, int type, List<ArmyDesc> army, int massTimeDex, Position targetPos, int heroTroopDex)
    {
        ArmyInfo armyInfo = new ArmyInfo();
        armyInfo.uin = LoginService.Instance.userID;
        armyInfo.type = ArmyActionEnum.MASS;
        armyInfo.army.AddRange(army);
        armyInfo.hero_troop_dex = heroTroopDex;
        armyInfo.hero_id = BattleTroopSession.instance.hasHero ? HeroService.GetInstance.heroInfo.hero_id : 0;
        armyInfo.from_position = LoginService.Instance.userPosition;
        armyInfo.target_position = targetPos;
        armyInfo.target_user = targetID;

        CsInfo info = new CsInfo();
        info.cmd = CmdID.ReqUnionFightBegin;
        info.req_union_fight_begin = new CmdReqUnionFightBegin();
        info.req_union_fight_begin.target_id = targetID;
        info.req_union_fight_begin.type = type;
        info.req_union_fight_begin.army_info = armyInfo;
        info.req_union_fight_begin.time_dex = massTimeDex;
        info.req_union_fight_begin.target_position = targetPos;
        MassSession.instance.targetID = targetID;
        MassSession.instance.massTimeDex = massTimeDex;
        return SocketWrapper.Instance.SendData(info);
    }

    /// <summary>
    /// Unlocks a free slot of the rally and sends the troops to where it gathers.
    /// </summary>
    public uint reqAddFiledAndSendTroop(List<ArmyDesc> army, int uid, Position from, Position to)
    {
        ArmyInfo armyInfo = new ArmyInfo();
        armyInfo.uin = uid;
        armyInfo.type = ArmyActionEnum.MASS_ATK;
        armyInfo.army.AddRange(army);
        armyInfo.from_position = from;
        armyInfo.target_position = to;

        CsInfo info = new CsInfo();
        info.cmd = CmdID.ReqUnlockFileAndSendTroop;
        info.ext_info = new CsExtInfo();
        info.ext_info.req_unlock_file_and_sendTroop = new CmdReqUnlockFileAndSendTroop();
        info.ext_info.req_unlock_file_and_sendTroop.from_position = from;
        info.ext_info.req_unlock_file_and_sendTroop.taget_position = to;
        info.ext_info.req_unlock_file_and_sendTroop.army_info = armyInfo;
        return SocketWrapper.Instance.SendData(info);
    }
}

/*
 * Keeps the logged-in player's quest data in step with the server. Requests go out through
 * SocketWrapper, and replies come back through OnSeverMsg, which the constructor subscribes to. No
 * quest state is kept here: questData reads the login copy, and every accepted reply overwrites
 * that copy. Lookups build a new QuestVO on each call, tagged with the kind of list the mission
 * was found in.
 */
using System.Collections.Generic;
using data;

/// <summary>
/// Daily, alliance and premium quests (loginInfo.home_user_data.mission_info): begin a quest,
/// take its award, refresh a kind's quests (uses the kind's refresh item on the server). Each
/// reply carries the new mission data, which replaces the login copy, then QUEST_UPDATE is
/// dispatched; a premium score award that comes with a completion notice dispatches
/// GET_VIP_SCORE_AWARD (data = the awards). Lower-case dispatcher.
/// </summary>
public class QuestService : EventDispatcher
{
    public const string QUEST_UPDATE = "QUEST_UPDATE";
    public const string GET_VIP_SCORE_AWARD = "GET_VIP_SCORE_AWARD";

    private static QuestService s_pInstance;

    public static bool hasInstance()
    {
        return s_pInstance != null;
    }

    /// <summary>
    /// Made on first read, and its constructor subscribes to server messages from then on.
    /// </summary>
    public static QuestService instance
    {
        get
        {
            if (s_pInstance == null)
            {
                s_pInstance = new QuestService();
            }
            return s_pInstance;
        }
    }

    public QuestService()
    {
        SocketWrapper.Instance.OnSeverMsg += OnSeverMsg;
    }

    public DBMissionData questData
    {
        get
        {
            if (LoginService.Instance.loginInfo == null)
                return null;
            return LoginService.Instance.loginInfo.home_user_data.mission_info;
        }
    }

    /// <summary>
    /// The quest with this instance id in any kind, null when none.
    /// </summary>
    public QuestVO getQuestVOByInstID(int nInstID)
    {
        DBMissionData pData = questData;
        if (pData == null)
            return null;
        // Kinds are searched in the order daily, alliance, premium, and the first match wins. For
        // example, an id present in both the daily and alliance lists comes back as a DAY_MISSION
        // quest.
        QuestVO pVO = Find(pData.single_mission == null ? null : pData.single_mission.union_mission_list, MissionKind.DAY_MISSION, nInstID);
        if (pVO == null)
            pVO = Find(pData.union_mission == null ? null : pData.union_mission.union_mission_list, MissionKind.UNION_MISSION, nInstID);
        if (pVO == null)
            pVO = Find(pData.vip_mission == null ? null : pData.vip_mission.union_mission_list, MissionKind.VIP_MISSION, nInstID);
        return pVO;
    }

    private static QuestVO Find(List<DBSpecialMission> pList, MissionKind eKind, int nInstID)
    {
        if (pList == null)
            return null;
        // No matching inst_id gives null here, and the caller then tries the next kind.
        DBSpecialMission pMission = pList.Find(p => p.inst_id == nInstID);
        return pMission == null ? null : new QuestVO(pMission, eKind);
    }

    public uint reqBeginQuest(QuestVO pQuestVO)
    {
        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqMissionBegin;
        pCsInfo.req_mission_begin = new CmdReqMissionBegin();
        // The kind's enum value is sent as the request type, so the same numbers identify the list
        // on both sides.
        pCsInfo.req_mission_begin.type = (int)pQuestVO.kind;
        pCsInfo.req_mission_begin.inst_id = pQuestVO.data.inst_id;
        // Returns whatever SendData returns. The new mission data arrives later through
        // OnSeverMsg.
        return SocketWrapper.Instance.SendData(pCsInfo);
    }

    /// <summary>
    /// Takes the award of a finished quest.
    /// </summary>
    public uint reqQuestAward(QuestVO pQuestVO)
    {
        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqMissionGift;
        pCsInfo.req_mission_gift = new CmdReqMissionGift();
        pCsInfo.req_mission_gift.type = (int)pQuestVO.kind;
        pCsInfo.req_mission_gift.inst_id = pQuestVO.data.inst_id;
        return SocketWrapper.Instance.SendData(pCsInfo);
    }

    public uint reqRefreshQuest(MissionKind eKind)
    {
        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqMissionRefresh;
        pCsInfo.req_mission_refresh = new CmdReqMissionRefresh();
        pCsInfo.req_mission_refresh.type = (int)eKind;
        return SocketWrapper.Instance.SendData(pCsInfo);
    }

    private void OnSeverMsg(CsInfo pCsInfo)
    {
        // Error replies are dropped. So are replies that arrive with no login, because
        // UpdateQuestData writes into loginInfo.
        if (pCsInfo.result != 0 || LoginService.Instance.loginInfo == null)
            return;

        switch (pCsInfo.cmd)
        {
            case CmdID.RspMissionBegin:
                UpdateQuestData(pCsInfo.rsp_mission_begin.mission_info);
                break;
            case CmdID.RspMissionGift:
                // Awards and resource changes are applied before the mission data is replaced and
                // QUEST_UPDATE is dispatched. Listeners therefore already see the new amounts.
                new HandleAwardListCommand().excute(pCsInfo.rsp_mission_gift.award_list);
                new HandleSourceChangeInfoCommand().excute(pCsInfo.rsp_mission_gift.source_change_info);
                UpdateQuestData(pCsInfo.rsp_mission_gift.mission_info);
                break;
            case CmdID.RspMissionRefresh:
                UpdateQuestData(pCsInfo.rsp_mission_refresh.mission_info);
                break;
            case CmdID.RspNoticeMissionComplete:
                CmdRspNoticeMissionComplete pNotice = pCsInfo.ext_info1.rsp_notice_mission_complete;
                // The quest data is updated on every completion notice, whether or not it carries
                // premium awards.
                UpdateQuestData(pNotice.mission_info);
                // The premium award handling and GET_VIP_SCORE_AWARD happen only when the notice
                // carries at least one award.
                if (pNotice.vip_award_list.Count > 0)
                {
                    new HandleAwardListCommand().excute(pNotice.vip_award_list);
                    dispatchEvent(GET_VIP_SCORE_AWARD, pNotice.vip_award_list);
                }
                break;
        }
    }

    private void UpdateQuestData(DBMissionData pMissionData)
    {
        // A reply without mission data keeps the old copy and dispatches no QUEST_UPDATE.
        if (pMissionData == null)
            return;
        LoginService.Instance.loginInfo.home_user_data.mission_info = pMissionData;
        dispatchEvent(QUEST_UPDATE);
    }
}

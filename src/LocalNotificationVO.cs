/*
 * Builds one local notification (id, delay in seconds, title, message and push flag) from a
 * progress record, a timed reward or a buff. Each constructor reads the user's setting for its
 * category from a PlayerPrefs key starting with "pushM_", keeping 3 when the key is absent. It
 * then looks up the configured text in NotificationConfProxy by type number and replaces parameter
 * 0 with a name where one applies. The flag decides the sound and vibration properties and whether
 * GetNotificationBuilderBuilder returns a builder. The push managers also check it directly before
 * scheduling.
 */
using System;
using UnityEngine;
using data;

public class LocalNotificationVO
{
    /// <summary>
    /// For progress records this is progress_inst; the reward constructor uses 998 and the buff
    /// constructor uses 999.
    /// </summary>
    public int nID;
    public int nSecond;
    /// <summary>
    /// The flag works as follows: 3 gives sound and vibration, 2 gives vibration only, and 1 gives
    /// no notification. Any other value still builds a notification, but with neither sound nor
    /// vibration.
    /// </summary>
    public int nPushFlag = 3;

    public string strMessage;
    public string strTitle;

    public LocalNotificationVO(ProgressInfo pProgressInfo)
    {
        // A null record throws instead of producing a notification with no data.
        if (pProgressInfo == null)
            throw new Exception("创建本地推送失败,传入pProgressInfo为空!");

        nID = pProgressInfo.progress_inst;
        nSecond = ProgressUpdateManager.getLeftTime(pProgressInfo);

        NotificationVO pNotificationVO = null;

        // Every case follows the same pattern. It reads the category flag, then looks up the
        // config message by the numeric progress type, and falls back to the type's enum name when
        // there is no entry. A type not listed here leaves strMessage null.
        switch(pProgressInfo.type)
        {
            case ProgressType.BuildProgress:
                //Production
                if (PlayerPrefs.HasKey("pushM_Production"))
                    nPushFlag = PlayerPrefs.GetInt("pushM_Production");

                pNotificationVO = NotificationConfProxy.GetInstance.GetNotificationVOByType((int)pProgressInfo.type);
                // For build progress, param holds a building position; the building's advanced VO
                // supplies the name.
                BuildingVO pBuildingVO = BuildingService.instance.getBuildingVOByPos(int.Parse(pProgressInfo.param));

                strMessage = (pNotificationVO == null) ? pProgressInfo.type.ToString() : pNotificationVO.strMessage;
                // If param is "15" and no building is found at position 15, the placeholder is
                // replaced with "15" itself.
                strMessage = strMessage.Replace(LM.GetParam(0), (pBuildingVO == null)? pProgressInfo.param : pBuildingVO.advancedVO.name);
                break;
            case ProgressType.ReseacheProgress:
                //Production
                if (PlayerPrefs.HasKey("pushM_Production"))
                    nPushFlag = PlayerPrefs.GetInt("pushM_Production");

                pNotificationVO = NotificationConfProxy.GetInstance.GetNotificationVOByType((int)pProgressInfo.type);
                // For research, param is read as a tech id.
                TecAdvancedVO pTecAdvancedVO = TecConfProxy.instance.getTecAdvancedVOByID(int.Parse(pProgressInfo.param));

                strMessage = (pNotificationVO == null)? pProgressInfo.type.ToString() : pNotificationVO.strMessage;
                strMessage = strMessage.Replace(LM.GetParam(0), (pTecAdvancedVO == null)? pProgressInfo.param : pTecAdvancedVO.name);
                break;
            case ProgressType.TraningProgrss:
                //Production
                if (PlayerPrefs.HasKey("pushM_Production"))
                    nPushFlag = PlayerPrefs.GetInt("pushM_Production");

                pNotificationVO = NotificationConfProxy.GetInstance.GetNotificationVOByType((int)pProgressInfo.type);
                // For training, param is read as a unit id.
                BattleUnitVO pBattleUnitVO = BattleUnitProxy.instance.getUnitVOByID(int.Parse(pProgressInfo.param));

                strMessage = (pNotificationVO == null) ? pProgressInfo.type.ToString() : pNotificationVO.strMessage;
                strMessage = strMessage.Replace(LM.GetParam(0), (pBattleUnitVO == null) ? pProgressInfo.param : pBattleUnitVO.name);
                break;
            // Both repair types share the "pushM_Repair" setting and insert no name.
            case ProgressType.RepairProgrss:
            case ProgressType.DefenceRepairProgress:
                //Repair
                if (PlayerPrefs.HasKey("pushM_Repair"))
                    nPushFlag = PlayerPrefs.GetInt("pushM_Repair");

                pNotificationVO = NotificationConfProxy.GetInstance.GetNotificationVOByType((int)pProgressInfo.type);
                strMessage = (pNotificationVO == null)? pProgressInfo.type.ToString() : pNotificationVO.strMessage;
                break;
            // All three mission types share the "pushM_Mission" setting and insert no name.
            case ProgressType.DayMissionProgress:
            case ProgressType.UnionMissionProgress:
            case ProgressType.VipMissionProgress:
                //Mission
                if (PlayerPrefs.HasKey("pushM_Mission"))
                    nPushFlag = PlayerPrefs.GetInt("pushM_Mission");

                pNotificationVO = NotificationConfProxy.GetInstance.GetNotificationVOByType((int)pProgressInfo.type);
                strMessage = (pNotificationVO == null)? pProgressInfo.type.ToString() : pNotificationVO.strMessage;
                break;
            case ProgressType.ArmyProgress:
                //Troop
                if (PlayerPrefs.HasKey("pushM_Troop"))
                    nPushFlag = PlayerPrefs.GetInt("pushM_Troop");

                pNotificationVO = NotificationConfProxy.GetInstance.GetNotificationVOByType((int)pProgressInfo.type);
                strMessage = (pNotificationVO == null)? pProgressInfo.type.ToString() : pNotificationVO.strMessage;
                break;
            case ProgressType.ForgingProgress:
                //Forge
                if (PlayerPrefs.HasKey("pushM_Forge"))
                    nPushFlag = PlayerPrefs.GetInt("pushM_Forge");

                pNotificationVO = NotificationConfProxy.GetInstance.GetNotificationVOByType((int)pProgressInfo.type);
                strMessage = (pNotificationVO == null)? pProgressInfo.type.ToString() : pNotificationVO.strMessage;
                break;
            case ProgressType.DefenceProgrss:
                //Production
                if (PlayerPrefs.HasKey("pushM_Production"))
                    nPushFlag = PlayerPrefs.GetInt("pushM_Production");

                // A param of 12 reads the tactics missile queue; any other param, including an
                // empty one, reads the defence queue.
                System.Collections.Generic.List<BattleUnitVO> pUnitList = new System.Collections.Generic.List<BattleUnitVO>();
                if (pProgressInfo.param != string.Empty &&  int.Parse(pProgressInfo.param) == 12)
                {
                    foreach (DefenceInfo pDefenceInfo in LoginService.Instance.loginInfo.home_user_data.tactics_missile.doing_info)
                        pUnitList.Add(BattleUnitProxy.instance.getUnitVOByID(pDefenceInfo.id));
                }
                else
                {
                    foreach (DefenceInfo pDefenceInfo in LoginService.Instance.loginInfo.home_user_data.defence_info.doing_info)
                        pUnitList.Add(BattleUnitProxy.instance.getUnitVOByID(pDefenceInfo.id));
                }

                pNotificationVO = NotificationConfProxy.GetInstance.GetNotificationVOByType((int)pProgressInfo.type);
                strMessage = (pNotificationVO == null)? pProgressInfo.type.ToString() : pNotificationVO.strMessage;
                // Only the first queued unit's name is used, and param is the fallback when the
                // queue is empty.
                strMessage = strMessage.Replace(LM.GetParam(0), (pUnitList.Count > 0)? pUnitList[0].name : pProgressInfo.param);
                break;
            case ProgressType.BuildingSuperWeapon:
                //SWeapon
                if (PlayerPrefs.HasKey("pushM_SWeapon"))
                    nPushFlag = PlayerPrefs.GetInt("pushM_SWeapon");

                SWAdvancedVO pSWAdvancedVO = null;
                // The super weapon is matched by instance id; param is parsed again for each
                // element the predicate checks.
                SuperWeaponInfo pSuperWeaponInfo = SWService.instance.superWeaponInfoList.Find(p => p.inst_id == int.Parse(pProgressInfo.param));
                if (pSuperWeaponInfo != null)
                    pSWAdvancedVO = new SWAdvancedVO(pSuperWeaponInfo.type);

                pNotificationVO = NotificationConfProxy.GetInstance.GetNotificationVOByType((int)pProgressInfo.type);
                strMessage = (pNotificationVO == null) ? pProgressInfo.type.ToString() : pNotificationVO.strMessage;
                strMessage = strMessage.Replace(LM.GetParam(0), (pSWAdvancedVO == null) ? pProgressInfo.param : pSWAdvancedVO.name);
                break;
        }

        // The title key joins "ProductName@" with the channel name; channel "X" gives
        // "ProductName@X".
        strTitle = LM.getText("ProductName@" + TInstance<PlatformConfig>.GetInstance.Channel_Name);
    }

    public LocalNotificationVO(DBReward pDBReward)
    {
        if (pDBReward == null)
            throw new Exception("创建本地推送失败,传入pDBReward为空!");

        // 998 serves as both the notification id and the type key for the config lookup.
        nID = 998;

        if (PlayerPrefs.HasKey("pushM_Prize"))
            nPushFlag = PlayerPrefs.GetInt("pushM_Prize");

        // The delay is the remaining time: cost 3600, server time 10000 and last claim 9000 give
        // 3600 - (10000 - 9000) = 2600. It goes negative once the elapsed time exceeds cost_time.
        nSecond = pDBReward.cost_time - (LoginService.Instance.serverTime - (int)pDBReward.last_get_time);
        NotificationVO pNotificationVO = NotificationConfProxy.GetInstance.GetNotificationVOByType(nID);
        strMessage = (pNotificationVO == null)? nID.ToString() : pNotificationVO.strMessage;
        strTitle = LM.getText("ProductName@" + TInstance<PlatformConfig>.GetInstance.Channel_Name);
    }

    public LocalNotificationVO(BuffAdvancedVO pBuffAdvancedVO, int nSecond)
    {
        if (pBuffAdvancedVO == null)
            throw new Exception("创建本地推送失败,传入pBuffAdvancedVO为空!");

        // 999 serves as both the notification id and the type key for the config lookup.
        nID = 999;
        if (PlayerPrefs.HasKey("pushM_Buff"))
            nPushFlag = PlayerPrefs.GetInt("pushM_Buff");

        // The delay is taken from the caller rather than computed.
        this.nSecond = nSecond;
        NotificationVO pNotificationVO = NotificationConfProxy.GetInstance.GetNotificationVOByType(nID);
        strMessage = (pNotificationVO == null) ? nID.ToString() : pNotificationVO.strMessage;
        // The placeholder is filled with the buff's name from its pBuffVO.
        strMessage = strMessage.Replace(LM.GetParam(0), pBuffAdvancedVO.pBuffVO.strName);
        strTitle = LM.getText("ProductName@" + TInstance<PlatformConfig>.GetInstance.Channel_Name);
    }

    public bool bSoundEnable
    {
        get
        {
            // Only flag 3 enables sound.
            return nPushFlag == 3;
        }
    }

    public bool bVibrationEnable
    {
        get
        {
            // Vibration is on for flags 2 and 3, so flag 2 means vibration without sound.
            return nPushFlag == 2 || nPushFlag == 3;
        }
    }

    public NotificationBuilder GetNotificationBuilderBuilder()
    {
        // Flag 1 yields null, so callers must check the flag or handle null.
        if(nPushFlag == 1)
        {
            return null;
        }

        return new NotificationBuilder(nID, strTitle, strMessage, nSecond, bSoundEnable, bVibrationEnable);
    }
}

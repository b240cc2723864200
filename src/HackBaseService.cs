/*
 * Keeps the cached prison list in the login data in step with server messages, and sends release
 * and kill requests. After OnInitialize, every socket message passes through onSeverMsg.
 * Successful prison-change, release and kill notices update the list and the player's own hero
 * record, then dispatch PRISON_CHANGE and RELEASE_HERO or KILL_HERO for views to redraw or close.
 */
using UnityEngine;
using data;
using System.Collections.Generic;

public class HackBaseService : TInstanceWithEventDispatcher<HackBaseService>
{
    public const string PRISON_CHANGE = "PRISON_CHANGE";
    public const string RELEASE_HERO = "RELEASE_HERO";
    public const string KILL_HERO = "KILL_HERO";

    protected override void OnInitialize()
    {
        // The handler stays attached to the socket until OnDispose removes it with an equal
        // delegate for the same instance and method.
        SocketWrapper.Instance.OnSeverMsg += new SocketWrapper.SeverMsgDelegate(this.onSeverMsg);
        m_bIsInit = true;
    }

    protected override void OnDispose()
    {
        SocketWrapper.Instance.OnSeverMsg -= new SocketWrapper.SeverMsgDelegate(this.onSeverMsg);
        base.OnDispose();
    }

    /// <summary>
    /// Builds a CsInfo with the release command and the target user's ID, and returns SendData's
    /// value unchanged.
    /// </summary>
    public uint reqReleaseHero(int userID)
    {
        CsInfo info = new CsInfo();
        info.cmd = CmdID.ReqHeroRealease;
        info.ext_info = new CsExtInfo();
        info.ext_info.req_hero_realease = new CmdReqHeroRealease();
        info.ext_info.req_hero_realease.user = userID;
        return SocketWrapper.Instance.SendData(info);
    }

    /// <summary>
    /// Same as reqReleaseHero, with the kill command and payload.
    /// </summary>
    public uint reqKillHero(int userID)
    {
        CsInfo info = new CsInfo();
        info.cmd = CmdID.ReqHeroKill;
        info.ext_info = new CsExtInfo();
        info.ext_info.req_hero_kill = new CmdReqHeroKill();
        info.ext_info.req_hero_kill.user = userID;
        return SocketWrapper.Instance.SendData(info);
    }

    /// <summary>
    /// Each incoming entry replaces the cached entry with the same user and hero_id, or is appended
    /// if none matches. For example, an update for user 7, hero 3 drops the old user 7, hero 3
    /// record and adds the new object at the end. PRISON_CHANGE is dispatched even when the list is
    /// null.
    /// </summary>
    public void updatePrisonInfo(List<DBPrisonInfo> info)
    {
        if (info != null)
        {
            foreach (DBPrisonInfo newInfo in info)
            {
                foreach (DBPrisonInfo oldInfo in LoginService.Instance.loginInfo.home_user_data.prision.hero_list_)
                {
                    // Removing and adding while enumerating the same list is why the loop
                    // ends right after a match.
                    if (oldInfo.user == newInfo.user && oldInfo.hero_id == newInfo.hero_id)
                    {
                        LoginService.Instance.loginInfo.home_user_data.prision.hero_list_.Remove(oldInfo);
                        LoginService.Instance.loginInfo.home_user_data.prision.hero_list_.Add(newInfo);
                        break;
                    }
                }
                // After a replacement, newInfo is already in the list, so this only appends
                // entries that matched nothing.
                if (!LoginService.Instance.loginInfo.home_user_data.prision.hero_list_.Contains(newInfo)) LoginService.Instance.loginInfo.home_user_data.prision.hero_list_.Add(newInfo);
            }
        }
        DispatchEvent(PRISON_CHANGE);
    }

    public void updatePrisonListByRealeaseOrKill(object obj)
    {
        int user = 0;
        // Only the two notice types give a user; any other object leaves user at 0.
        if (obj is CmdRspNoticeHeroRealease)
        {
            CmdRspNoticeHeroRealease info = obj as CmdRspNoticeHeroRealease;
            user = info.user;
        }
        else if (obj is CmdRspNoticeHeroKill)
        {
            CmdRspNoticeHeroKill info = obj as CmdRspNoticeHeroKill;
            user = info.user;
            // When the local player is the killer, the buff end time and percentage from the
            // notice are stored in the prison data.
            if (info.killer == LoginService.Instance.userID)
            {
                LoginService.Instance.loginInfo.home_user_data.prision.buff_end_time = (uint)info.buff_end_time;
                LoginService.Instance.loginInfo.home_user_data.prision.up_percent = info.up_percent;
            }
        }
        // Nothing is removed or dispatched when no user was found.
        if (user == 0)
        {
            return;
        }
        foreach (DBPrisonInfo oldInfo in LoginService.Instance.loginInfo.home_user_data.prision.hero_list_)
        {
            if (oldInfo.user == user)
            {
                LoginService.Instance.loginInfo.home_user_data.prision.hero_list_.Remove(oldInfo);
                break;
            }
        }
        DispatchEvent(PRISON_CHANGE);
    }

    private void onSeverMsg(CsInfo info)
    {
        switch (info.cmd)
        {
            case CmdID.RspPrisonChange:
                {
                    if (info.result == 0)
                    {
                        updatePrisonInfo(info.ext_info.rsp_prision_change.prision_info_change);
                    }
                    break;
                }
            case CmdID.RspNoticeHeroRealease:
                {
                    if (info.result == 0)
                    {
                        // If the released prisoner is the local player's own hero, the player is
                        // alerted. The cached hero record then has its prison fields cleared and
                        // its status set to 3 before HeroService is told.
                        if (info.ext_info.rsp_notice_hero_realease.user == LoginService.Instance.userID)
                        {
                            Alert.Show(null, LM.getText("com@heroBeReleas"), null, string.Empty);
                            DBHeroInfo hero_info = LoginService.Instance.loginInfo.home_user_data.hero_info;
                            hero_info.status = 3;
                            hero_info.status_time = 0;
                            hero_info.prision_pos = null;
                            hero_info.status_last_time = 0;
                            hero_info.prison_user = 0;
                            HeroService.GetInstance.updateHeroInfo(hero_info);
                        }
                        // The list is updated before RELEASE_HERO goes out, so listeners already
                        // see the record removed; PRISON_CHANGE fires first.
                        updatePrisonListByRealeaseOrKill(info.ext_info.rsp_notice_hero_realease);
                        DispatchEvent(RELEASE_HERO);
                    }
                    break;
                }
            case CmdID.RspNoticeHeroKill:
                {
                    if (info.result == 0)
                    {
                        if (info.ext_info.rsp_notice_hero_kill.user == LoginService.Instance.userID)
                        {
                            Alert.Show(null, LM.getText("com@heroBeKill"), null, string.Empty);
                            DBHeroInfo hero_info = LoginService.Instance.loginInfo.home_user_data.hero_info;
                            hero_info.status = 2;
                            // A killed hero keeps the status_time sent in the notice, unlike a
                            // released one, which gets 0.
                            hero_info.status_time = (uint)info.ext_info.rsp_notice_hero_kill.status_time;
                            hero_info.prision_pos = null;
                            hero_info.status_last_time = 0;
                            hero_info.prison_user = 0;
                            HeroService.GetInstance.updateHeroInfo(hero_info);
                        }
                        updatePrisonListByRealeaseOrKill(info.ext_info.rsp_notice_hero_kill);
                        DispatchEvent(KILL_HERO);
                    }
                    break;
                }
        }
    }
}

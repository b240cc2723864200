/*
 * Keeps the super weapon list inside the login data current. The list is read from home_user_data.
 * A reply to a build or an info request replaces or adds one weapon, matched by inst_id. The
 * singleton subscribes to socket messages when it is first created, so instance must be read
 * before those replies arrive.
 */
using System.Collections.Generic;
using data;

/// <summary>
/// The player's super weapons (home_user_data.super_weapon_info), kept from the login data and
/// the build and info replies.
/// </summary>
public class SWService
{
    private static SWService _instance;

    public static SWService instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new SWService();
            }
            return _instance;
        }
    }

    public SWService()
    {
        SocketWrapper.Instance.OnSeverMsg += new SocketWrapper.SeverMsgDelegate(onSeverMsg);
    }

    public List<SuperWeaponInfo> superWeaponInfoList
    {
        get
        {
            // Without login data a new empty list is returned, so additions to it are not kept
            // anywhere.
            if (!LoginService.hasInstance || LoginService.Instance.loginInfo == null)
            {
                return new List<SuperWeaponInfo>();
            }
            CUserData userData = LoginService.Instance.loginInfo.home_user_data;
            // Creating the holder here lets later additions land in the login data rather than in
            // a throwaway list.
            if (userData.super_weapon_info == null)
            {
                userData.super_weapon_info = new DBSuperWeaponInfo();
            }
            return userData.super_weapon_info.super_weapon_list;
        }
    }

    public void updateSuperWeapon(SuperWeaponInfo weapon)
    {
        if (weapon == null || LoginService.Instance.loginInfo == null)
        {
            return;
        }
        List<SuperWeaponInfo> list = superWeaponInfoList;
        // inst_id identifies a weapon: a match is replaced in place, otherwise the weapon is
        // appended.
        int index = list.FindIndex(p => p.inst_id == weapon.inst_id);
        if (index >= 0)
        {
            list[index] = weapon;
        }
        else
        {
            list.Add(weapon);
        }
    }

    private void onSeverMsg(CsInfo info)
    {
        // Failed replies (result not 0), replies before login and replies without ext_info are all
        // ignored.
        if (info.result != 0 || LoginService.Instance.loginInfo == null || info.ext_info == null)
        {
            return;
        }
        switch (info.cmd)
        {
            case CmdID.RspBuildSuperWeapon:
                if (info.ext_info.rsp_build_super_weapon != null)
                {
                    CmdRspBuildSuperWeapon rsp = info.ext_info.rsp_build_super_weapon;
                    if (rsp.source_change_info != null)
                    {
                        // Resources and cash are applied before the built weapon is stored.
                        new HandleSourceChangeInfoCommand().excute(rsp.source_change_info);
                    }
                    LoginService.Instance.updateCash(rsp.cash);
                    updateSuperWeapon(rsp.super_weapon_info);
                }
                break;
            case CmdID.RspGetSuperWeaponInfo:
                if (info.ext_info.rsp_get_super_weapon_info != null)
                {
                    updateSuperWeapon(info.ext_info.rsp_get_super_weapon_info.info);
                }
                break;
        }
    }
}

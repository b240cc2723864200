/*
 * Singleton event dispatcher for alliance member data and actions. Lookups read the member list
 * stored in LoginService's login info. The send methods build a CsInfo request, hand it to
 * SocketWrapper and return what SendData returns. Server replies for gifts and resource help
 * arrive through OnSeverMsg, which updates cash, items or resources, shows a hint or an alert, and
 * raises a success or fail event. OnInitialize hooks the socket handler and OnDispose unhooks it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using ArabicSupport;
using data;

public class AllianceMemberService : TInstanceWithEventDispatcher<AllianceMemberService>
{
    public const string ON_SEND_GIFT_SUCCESS = "ON_SEND_GIFT_SUCCESS";
    public const string ON_SEND_GIFT_FAIL = "ON_SEND_GIFT_FAIL";

    public const string ON_RESOURCE_HELP_SUCCESS = "ON_RESOURCE_HELP_SUCCESS";
    public const string ON_RESOURCE_HELP_FAIL = "ON_RESOURCE_HELP_FAIL";
    
    /// <summary>
    /// Raised by OnAuthorityChange with the changed member as data. AllianceMemberView listens for
    /// it to rebuild its list.
    /// </summary>
    public const string ON_AUTHORITY_CHANGR = "ON_AUTHORITY_CHANGR";
    public AllianceMemberService()
    {
    }

    protected override void OnInitialize()
    {
        SocketWrapper.Instance.OnSeverMsg += OnSeverMsg;

        m_bIsInit = true;
    }

    protected override void OnDispose()
    {
        SocketWrapper.Instance.OnSeverMsg -= OnSeverMsg;

        base.OnDispose();
    }

    void OnSeverMsg(CsInfo pCsInfo)
    {
        // Replies are dropped when either the alliance data or the player's union user info is
        // null.
        if (LoginService.Instance.loginInfo.union_data == null || LoginService.Instance.loginInfo.home_user_data.union_user_info == null)
            return;

        if (pCsInfo.cmd == CmdID.RspUnionSendGift)
        {
            if (pCsInfo.result == 0)
            {
                // One reply can concern both sides of a gift. The sender gets the cash value from
                // the reply, and the receiver gets one of the item. Both checks run, so a player
                // who is sender and receiver gets both updates.
                if (pCsInfo.rsp_union_send_gift.from_id == LoginService.Instance.loginInfo.home_user_data.base_info.uin)
                {
                    LoginService.Instance.updateCash(pCsInfo.rsp_union_send_gift.cash);

                    GameHint.show(LM.getText("com@AllianceSendGiftSuccess"), null);
                }

                if (pCsInfo.rsp_union_send_gift.recive_id == LoginService.Instance.loginInfo.home_user_data.base_info.uin)
                {
                    PackService.GetInstance.AddUserItem(pCsInfo.rsp_union_send_gift.item_id, 1);

                    GameHint.show(LM.getText("com@AllianceReciveGiftSuccess"), null);
                }

                // Fires for every successful gift reply, even when the local player is neither
                // sender nor receiver.
                DispatchEvent(AllianceMemberService.ON_SEND_GIFT_SUCCESS, pCsInfo.rsp_union_send_gift);
            }
            else
            {
                Alert.Show(null, LM.getText("com@AllianceSendGiftFail"),null,string.Empty);
                DispatchEvent(AllianceMemberService.ON_SEND_GIFT_FAIL);
            }
        }
        else if (pCsInfo.cmd == CmdID.RspUnionSourceHelp)
        {
            if (pCsInfo.result == 0)
            {
                // This reply carries its data in ext_info rather than directly on CsInfo. The
                // source changes are applied before the hint and the event.
                new HandleSourceChangeInfoCommand().excute(pCsInfo.ext_info.rsp_union_source_help.source_change_info);

                GameHint.show(LM.getText("com@AllianceResourceHelpSuccess"), null);

                DispatchEvent(ON_RESOURCE_HELP_SUCCESS);
            }
            else
            {
                Alert.Show(null, LM.getText("com@AllianceResourceHelpFail"), null, string.Empty);
                DispatchEvent(ON_RESOURCE_HELP_FAIL);
            }
        }
    }
    
    public DBUnionUser GetMyAllianceUser()
    {
        return GetAllianceUserDataByID(LoginService.Instance.loginInfo.home_user_data.base_info.uin);
    }

    public DBUnionUserData GetMyAllianceUserData()
    {
        return LoginService.Instance.loginInfo.home_user_data.union_user_info;
    }

    /// <summary>
    /// Linear search of the member list that returns null when no member has the ID. It throws if
    /// union_data is null.
    /// </summary>
    public DBUnionUser GetAllianceUserDataByID(int nID)
    {
        DBUnionUser pNewDBUnionUser = LoginService.Instance.loginInfo.union_data.user_list.Find((DBUnionUser pData) =>
            {
                return pData.user_id == nID;
            });

        return pNewDBUnionUser;
    }

    public List<DBUnionUser> GetAllianceUserDataListByIDs(List<int> pIDList)
    {
        List<DBUnionUser> pNewList = new List<DBUnionUser>();

        // IndexOf makes this cost members times IDs. Duplicate IDs do not duplicate members, and
        // the result keeps the member list order.
        pNewList.AddRange(LoginService.Instance.loginInfo.union_data.user_list.FindAll((DBUnionUser pData) =>
        {
            return pIDList.IndexOf(pData.user_id) != -1;
        }));
        

        return pNewList;
    }

    /// <summary>
    /// Returns a new list, which is empty when no member has that level.
    /// </summary>
    public List<DBUnionUser> GetAllianceUserDataListByLevel(int nLevel)
    {
        return AllianceMemberService.GetInstance.GetALLAllianceUserDataList().FindAll((DBUnionUser pData) =>
        {
            return pData.user_level == nLevel;
        });
    }

    public List<List<DBUnionUser>> GetAllianceUserDataListWithLevel()
    {
        List<List<DBUnionUser>> pDataList = new List<List<DBUnionUser>>();

        // Builds one list per level from 5 down to 1, so index 0 holds level 5 members and index 4
        // holds level 1. A level with no members still gets an empty list.
        for (int i = 5; i > 0; i--)
        {
            pDataList.Add(GetAllianceUserDataListByLevel(i));
        }

        return pDataList;
    }

    public List<DBUnionUser> GetALLAllianceUserDataList()
    {
        // Returns the live list, not a copy, so a caller's changes alter the login data.
        return LoginService.Instance.loginInfo.union_data.user_list;
    }
    
    /// <summary>
    /// Both SendGift overloads build the same request. This one takes raw IDs, and the other reads
    /// them from the member and the shop item.
    /// </summary>
    public uint SendGift(int nID, int nProductID)
    {
        CsInfo pCustomCsInfo = new CsInfo();
        pCustomCsInfo.cmd = CmdID.ReqUnionSendGift;
        CmdReqUnionSendGift pCmdReqUnionSendGift = new CmdReqUnionSendGift();
        pCmdReqUnionSendGift.user = nID;
        pCmdReqUnionSendGift.item_id = nProductID;
        pCustomCsInfo.req_union_send_gift = pCmdReqUnionSendGift;

        return SocketWrapper.Instance.SendData(pCustomCsInfo);
    }

    public uint SendGift(DBUnionUser pDBUnionUser, ShopItemVO pShopItemVO)
    {
        CsInfo pCustomCsInfo = new CsInfo();
        pCustomCsInfo.cmd = CmdID.ReqUnionSendGift;
        CmdReqUnionSendGift pCmdReqUnionSendGift = new CmdReqUnionSendGift();
        pCmdReqUnionSendGift.user = pDBUnionUser.user_id;
        pCmdReqUnionSendGift.item_id = pShopItemVO.nProductID;
        pCustomCsInfo.req_union_send_gift = pCmdReqUnionSendGift;

        return SocketWrapper.Instance.SendData(pCustomCsInfo);
    }

    public uint ChengeAuthority(int nID, int nLevel)
    {
        CsInfo pCustomCsInfo = new CsInfo();
        pCustomCsInfo.cmd = CmdID.ReqUnionChangeLevel;
        CmdReqUnionChangeLevel pCmdReqUnionChangeLevel = new CmdReqUnionChangeLevel();
        pCmdReqUnionChangeLevel.user = nID;
        pCmdReqUnionChangeLevel.level = nLevel;
        pCustomCsInfo.req_union_change_level = pCmdReqUnionChangeLevel;

        return SocketWrapper.Instance.SendData(pCustomCsInfo);
    }

    public uint ChengeAuthority(DBUnionUser pDBUnionUser, int nLevel)
    {
        return ChengeAuthority(pDBUnionUser.user_id, nLevel);
    }

    public uint BanishMember(int nID, string strMessage)
    {
        CsInfo pCustomCsInfo = new CsInfo();
        pCustomCsInfo.cmd = CmdID.ReqKickMember;
        CmdReqKickMember pCmdReqKickMember = new CmdReqKickMember();
        pCmdReqKickMember.kick_user = nID;
        pCmdReqKickMember.reason = strMessage;
        pCustomCsInfo.req_kick_member = pCmdReqKickMember;

        return SocketWrapper.Instance.SendData(pCustomCsInfo);
    }

    public uint BanishMember(DBUnionUser pDBUnionUser, string strMessage)
    {
        CsInfo pCustomCsInfo = new CsInfo();
        pCustomCsInfo.cmd = CmdID.ReqKickMember;
        CmdReqKickMember pCmdReqKickMember = new CmdReqKickMember();
        pCmdReqKickMember.kick_user = pDBUnionUser.user_id;
        pCmdReqKickMember.reason = strMessage;
        pCustomCsInfo.req_kick_member = pCmdReqKickMember;

        return SocketWrapper.Instance.SendData(pCustomCsInfo);
    }

    /// <summary>
    /// The five amounts are narrowed from long to int. In an unchecked context, a value beyond int
    /// range wraps.
    /// </summary>
    public uint ResourceHelp(int nID, long lResource1, long lResource2, long lResource3, long lResource4, long lResource5)
    {
        CsInfo pCustomCsInfo = new CsInfo();
        // ext_info must exist before its req_union_source_help field is set below.
        pCustomCsInfo.ext_info = new CsExtInfo();
        pCustomCsInfo.cmd = CmdID.ReqUnionSourceHelp;
        CmdReqUnionSourceHelp pCmdReqUnionSourceHelp = new CmdReqUnionSourceHelp();
        pCmdReqUnionSourceHelp.help_user = nID;
        pCmdReqUnionSourceHelp.source1 = (int)lResource1;
        pCmdReqUnionSourceHelp.source2 = (int)lResource2;
        pCmdReqUnionSourceHelp.source3 = (int)lResource3;
        pCmdReqUnionSourceHelp.source4 = (int)lResource4;
        pCmdReqUnionSourceHelp.source5 = (int)lResource5;
        pCustomCsInfo.ext_info.req_union_source_help = pCmdReqUnionSourceHelp;

        return SocketWrapper.Instance.SendData(pCustomCsInfo);
    }

    /// <summary>
    /// The array needs at least five entries: index 0 goes to source1, and so on up to index 4. Any
    /// further entries are ignored.
    /// </summary>
    public uint ResourceHelp(DBUnionUser pDBUnionUser, long[] arrResource)
    {
        CsInfo pCustomCsInfo = new CsInfo();
        pCustomCsInfo.ext_info = new CsExtInfo();
        pCustomCsInfo.cmd = CmdID.ReqUnionSourceHelp;
        CmdReqUnionSourceHelp pCmdReqUnionSourceHelp = new CmdReqUnionSourceHelp();
        pCmdReqUnionSourceHelp.help_user = pDBUnionUser.user_id;
        pCmdReqUnionSourceHelp.source1 = (int)arrResource[0];
        pCmdReqUnionSourceHelp.source2 = (int)arrResource[1];
        pCmdReqUnionSourceHelp.source3 = (int)arrResource[2];
        pCmdReqUnionSourceHelp.source4 = (int)arrResource[3];
        pCmdReqUnionSourceHelp.source5 = (int)arrResource[4];
        pCustomCsInfo.ext_info.req_union_source_help = pCmdReqUnionSourceHelp;
        
        return SocketWrapper.Instance.SendData(pCustomCsInfo);
    }

    /// <summary>
    /// Called by member rows when a member's level differs from the level the row holds. The hint
    /// appears only when the user info is known, but the event fires either way.
    /// </summary>
    public void OnAuthorityChange(DBUnionUser pDBUnionUser)
    {
        UserSimpleInfo pUserSimpleInfo = AllianceCreateAndJoinService.instance.getUserSimpleInfoByID(pDBUnionUser.user_id);
        if (pUserSimpleInfo != null)
        {
            string strText = LM.getText("com@AllianceAuthorityChange", pUserSimpleInfo.name, LM.getText("AllianceAuthorityChangeView@Text_" + pDBUnionUser.user_level));

            GameHint.show(strText, TResources.loadSprite("icon/alliance/allianceLevel/" + pDBUnionUser.user_level, "png"));
        }

        DispatchEvent(ON_AUTHORITY_CHANGR, pDBUnionUser);
    }
}

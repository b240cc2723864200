using System.Collections.Generic;
using data;

/// <summary>
/// The player's items (home_user_data.pack_info), kept from the login data and the server's
/// replies (and the cash the cash-or-goods notice reports); sends the item use request.
/// Dispatches ON_USER_PACK_CHANGE when the pack changes.
/// </summary>
public class PackService : TInstanceWithEventDispatcher<PackService>
{
    public const string ON_USER_PACK_CHANGE = "ON_USER_PACK_CHANGE";

    public PackService()
    {
        // Replies are handled from the start; nothing else calls Initialize().
        Initialize();
    }

    protected override void OnInitialize()
    {
        SocketWrapper.Instance.OnSeverMsg += new SocketWrapper.SeverMsgDelegate(this.onSeverMsg);
        m_bIsInit = true;
    }

    protected override void OnDispose()
    {
        SocketWrapper.Instance.OnSeverMsg -= new SocketWrapper.SeverMsgDelegate(this.onSeverMsg);
        base.OnDispose();
    }

    private List<DBItemInfo> itemList
    {
        get
        {
            if (!LoginService.hasInstance || LoginService.Instance.loginInfo == null)
            {
                return new List<DBItemInfo>();
            }
            CUserData userData = LoginService.Instance.loginInfo.home_user_data;
            if (userData.pack_info == null)
            {
                userData.pack_info = new DBItemPack();
            }
            return userData.pack_info.item_list;
        }
    }

    /// <summary>
    /// How many of an item the player has.
    /// </summary>
    public int GetItemNum(int itemID)
    {
        DBItemInfo item = itemList.Find(p => p.item_id == itemID);
        return item == null ? 0 : item.item_num;
    }

    /// <summary>
    /// Adds num of an item to the pack (a gift received) and tells the screens.
    /// </summary>
    public void AddUserItem(int itemID, int num)
    {
        List<DBItemInfo> list = itemList;
        DBItemInfo item = list.Find(p => p.item_id == itemID);
        if (item == null)
        {
            item = new DBItemInfo();
            item.item_id = itemID;
            list.Add(item);
        }
        item.item_num += num;
        list.RemoveAll(p => p.item_num <= 0);
        DispatchEvent(ON_USER_PACK_CHANGE);
    }

    /// <summary>
    /// Sets an item's count to what the server reports (0 takes it out).
    /// </summary>
    public void UpdateUserItem(DBItemInfo info)
    {
        if (info == null)
        {
            return;
        }
        List<DBItemInfo> list = itemList;
        list.RemoveAll(p => p.item_id == info.item_id);
        if (info.item_num > 0)
        {
            list.Add(info);
        }
        DispatchEvent(ON_USER_PACK_CHANGE);
    }

    /// <summary>
    /// The items the player has whose function is funcID (e.g. speed-ups, resource boxes).
    /// </summary>
    public List<PackItemVO> GetUserItemVOsByFuncID(int funcID)
    {
        List<PackItemVO> list = new List<PackItemVO>();
        foreach (DBItemInfo item in itemList)
        {
            if (item.item_num <= 0)
            {
                continue;
            }
            ItemVO vo = FindItemVO(item.item_id);
            if (vo != null && vo.nItemFunc == funcID)
            {
                list.Add(new PackItemVO(vo, item.item_num));
            }
        }
        return list;
    }

    /// <summary>
    /// Config row of an item, or null while the item table is loading or for an id it lacks.
    /// </summary>
    public static ItemVO FindItemVO(int itemID)
    {
        if (!ItemConfProxy.GetInstance.bIsDone)
        {
            return null;
        }
        try
        {
            return ItemConfProxy.GetInstance.GetItemVOByID(itemID);
        }
        catch (System.Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// The items the player has that give resource resID (function: param "func_add_res" + resID).
    /// </summary>
    public List<PackItemVO> GetUserItemVOByResID(int resID)
    {
        int funcID;
        if (!int.TryParse(System.Convert.ToString(ParamConfProxy.instance.getParam("func_add_res" + resID)), out funcID))
        {
            return new List<PackItemVO>();
        }
        return GetUserItemVOsByFuncID(funcID);
    }

    /// <summary>
    /// Uses num of an item (param: what it is used on, e.g. a progress instance; 0 for none).
    /// </summary>
    public uint reqUseItem(UseItemData useItemData, int param = 0)
    {
        CsInfo info = new CsInfo();
        info.cmd = CmdID.ReqUseItem;
        info.req_use_item = new CmdReqUseItem();
        info.req_use_item.item_id = useItemData.pItemVO.nID;
        info.req_use_item.item_num = useItemData.nNum;
        info.req_use_item.param = param;
        TInstance<TalkingDataManager>.GetInstance.OnUseItem(useItemData, useItemData.nNum);
        return SocketWrapper.Instance.SendData(info);
    }

    private void onSeverMsg(CsInfo info)
    {
        if (info.result != 0 || LoginService.Instance.loginInfo == null)
        {
            return;
        }
        switch (info.cmd)
        {
            case CmdID.RspUseItem:
                if (info.rsp_use_item != null)
                {
                    if (info.rsp_use_item.source_change_info != null)
                    {
                        new HandleSourceChangeInfoCommand().excute(info.rsp_use_item.source_change_info);
                    }
                    if (info.rsp_use_item.cash != 0)
                    {
                        LoginService.Instance.updateCash(info.rsp_use_item.cash);
                    }
                    UpdateUserItem(info.rsp_use_item.item_info);
                }
                break;
            case CmdID.RspProgressSpeed:
                if (info.rsp_progress_speed != null && info.rsp_progress_speed.item_info != null)
                {
                    UpdateUserItem(info.rsp_progress_speed.item_info);
                }
                break;
            case CmdID.RspNoticeCashOrGoodsUpdate:
                if (info.ext_info != null && info.ext_info.rsp_notice_cash_or_goods_update != null)
                {
                    LoginService.Instance.updateCash(info.ext_info.rsp_notice_cash_or_goods_update.cash);
                    foreach (DBItemInfo item in info.ext_info.rsp_notice_cash_or_goods_update.item_list)
                    {
                        UpdateUserItem(item);
                    }
                }
                break;
        }
    }
}

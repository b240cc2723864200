/*
 * Sends add and delete bookmark requests and, on the server's successful replies, edits the
 * bookmark list in the login data, so getMapMarkList reads the updated list. Each handled reply
 * then dispatches the change event, whether or not there was a list to edit. The singleton
 * subscribes to socket messages in its constructor, so replies are handled from the first access
 * of instance on. A request changes nothing locally; only the matching reply does.
 */
using System.Collections.Generic;
using data;

/// <summary>
/// The player's map bookmarks (loginInfo.home_user_data.bookmark_info): add, delete, and the
/// server's answers that keep the list up to date. Dispatches ON_MAP_MARK_CHANGE after each
/// change. Lower-case dispatcher.
/// </summary>
public class MapMarkService : EventDispatcher
{
    public const string ON_MAP_MARK_CHANGE = "ON_MAP_MARK_CHANGE";

    private static MapMarkService s_pInstance;

    public static MapMarkService instance
    {
        get
        {
            // Created on first access; each construction subscribes its own handler to socket
            // messages.
            if (s_pInstance == null)
            {
                s_pInstance = new MapMarkService();
            }
            return s_pInstance;
        }
    }

    public MapMarkService()
    {
        SocketWrapper.Instance.OnSeverMsg += OnSeverMsg;
    }

    /// <summary>
    /// The player's bookmarks, newest last; empty before login.
    /// </summary>
    public List<MapMarkVO> getMapMarkList()
    {
        List<MapMarkVO> pList = new List<MapMarkVO>();
        DBBookmarkInfo pInfo = pBookmarkInfo;
        if (pInfo != null)
        {
            // Each record is wrapped in a new MapMarkVO, so callers get a fresh list and adding or
            // removing items leaves the stored one alone; the VOs still reference the stored
            // BookmarkInfo records.
            pInfo.bookmark_info_list.ForEach(p => pList.Add(new MapMarkVO(p)));
        }
        return pList;
    }

    private DBBookmarkInfo pBookmarkInfo
    {
        get
        {
            // Null before login, which makes getMapMarkList return an empty list and lets the
            // reply handler skip the list edit.
            if (LoginService.Instance.loginInfo == null)
                return null;
            return LoginService.Instance.loginInfo.home_user_data.bookmark_info;
        }
    }

    /// <summary>
    /// Saves the mark's position with its title and type as a new bookmark.
    /// </summary>
    public uint addMapMark(MapMarkVO pMapMarkVO)
    {
        // Only type, title and position are sent; the stored record is the one the server returns
        // in its reply.
        BookmarkInfo pInfo = new BookmarkInfo();
        pInfo.type = pMapMarkVO.pBookmarkInfo.type;
        pInfo.title = pMapMarkVO.title;
        pInfo.position = pMapMarkVO.pBookmarkInfo.position;

        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqAddBookmark;
        pCsInfo.ext_info1 = new CsExtInfo1();
        pCsInfo.ext_info1.req_add_bookmark = new CmdReqAddBookmark();
        pCsInfo.ext_info1.req_add_bookmark.bookmark_info = pInfo;
        return SocketWrapper.Instance.SendData(pCsInfo);
    }

    public uint deleteMapMark(MapMarkVO pMapMarkVO)
    {
        CsInfo pCsInfo = new CsInfo();
        pCsInfo.cmd = CmdID.ReqDeleteBookmark;
        pCsInfo.ext_info1 = new CsExtInfo1();
        pCsInfo.ext_info1.req_delete_bookmark = new CmdReqDeleteBookmark();
        // The server finds the bookmark by its intst_id.
        pCsInfo.ext_info1.req_delete_bookmark.inst_id = pMapMarkVO.pBookmarkInfo.intst_id;
        return SocketWrapper.Instance.SendData(pCsInfo);
    }

    private void OnSeverMsg(CsInfo pCsInfo)
    {
        // Failed replies and replies without ext_info1 are dropped, so no event fires for them.
        if (pCsInfo.result != 0 || pCsInfo.ext_info1 == null)
            return;

        DBBookmarkInfo pInfo = pBookmarkInfo;
        if (pCsInfo.cmd == CmdID.RspAddBookmark)
        {
            if (pInfo != null)
            {
                // The server's record is appended, so the new bookmark ends up last.
                pInfo.bookmark_info_list.Add(pCsInfo.ext_info1.rsp_add_bookmark.bookmark_info);
            }
            GameHint.show(LM.getText("com@changeSuccess"), null);
            dispatchEvent(ON_MAP_MARK_CHANGE);
        }
        else if (pCsInfo.cmd == CmdID.RspDeleteBookmark)
        {
            int nInstID = pCsInfo.ext_info1.rsp_delete_bookmark.inst_id;
            if (pInfo != null)
            {
                // Removes every record with that id; with no match the list stays as it was, but
                // the event still fires.
                pInfo.bookmark_info_list.RemoveAll(p => p.intst_id == nInstID);
            }
            dispatchEvent(ON_MAP_MARK_CHANGE);
        }
    }
}

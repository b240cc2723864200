/*
 * Builds the bookmark list UI when the object is created and redraws it lazily. Change events only
 * set a dirty flag, and the next Update empties the List child and builds one row per bookmark
 * from MapMarkService. A delete button only sends a request; its row goes away when the server's
 * reply triggers the next rebuild. The listener added in Awake is removed in OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's map bookmarks, built in code: a root "MapMarkView" with a "List" holding one
/// "Render_i" per bookmark ("Text_Name", "Text_Position", "DeleteBtn") and a "CloseBtn". The list
/// is rebuilt whenever MapMarkService reports a change.
/// </summary>
public class MapMarkView : MonoBehaviour
{
    private Transform m_pList;
    private bool m_bInvalidate;

    public static void create()
    {
        new GameObject("MapMarkView").AddComponent<MapMarkView>();
    }

    void Awake()
    {
        GameObject pList = new GameObject("List");
        pList.transform.SetParent(transform, false);
        m_pList = pList.transform;

        ViewBuildUtil.AddButton(transform, "CloseBtn", LM.getText("com@OK"), OnCloseBtnClick);

        MapMarkService.instance.addEventListener(MapMarkService.ON_MAP_MARK_CHANGE, OnMapMarkChange);
        // Set so the first Update draws the list.
        m_bInvalidate = true;
    }

    private void OnMapMarkChange(TEvent e)
    {
        // Several events within one frame cause a single rebuild.
        m_bInvalidate = true;
    }

    void Update()
    {
        if (m_bInvalidate)
        {
            RefreshView();
        }
    }

    private void RefreshView()
    {
        m_bInvalidate = false;
        for (int i = m_pList.childCount - 1; i >= 0; i--)
        {
            GameObject pOld = m_pList.GetChild(i).gameObject;
            // Destroy takes effect only at the end of the frame, so the row is detached first; for
            // the rest of this frame the List then holds only the new rows.
            pOld.transform.SetParent(null);
            Destroy(pOld);
        }

        List<MapMarkVO> pMarkList = MapMarkService.instance.getMapMarkList();
        for (int i = 0; i < pMarkList.Count; i++)
        {
            MapMarkVO pMark = pMarkList[i];
            GameObject pRow = new GameObject("Render_" + i);
            pRow.transform.SetParent(m_pList, false);
            ViewBuildUtil.AddText(pRow.transform, "Text_Name", pMark.title);
            ViewBuildUtil.AddText(pRow.transform, "Text_Position", pMark.posStr);

            // pMark is declared inside the loop, so each lambda captures its own row's bookmark.
            ViewBuildUtil.AddButton(pRow.transform, "DeleteBtn", LM.getText("com@askToDelete"), () => MapMarkService.instance.deleteMapMark(pMark));
        }
    }

    public void OnCloseBtnClick()
    {
        Destroy(gameObject);
    }

    void OnDestroy()
    {
        MapMarkService.instance.removeEventListener(MapMarkService.ON_MAP_MARK_CHANGE, OnMapMarkChange);
    }
}

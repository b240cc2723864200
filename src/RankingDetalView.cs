/*
 * Shows the entries of the ranking stored in RankingDetalSession. InitView must follow Create: it
 * reads the session, builds the fixed parts, subscribes to the rank-list and user-info events and
 * requests the list. Each event only sets m_bInvalidate, and Update then rebuilds the rows once
 * through RefreshView. OnDestroy removes both listeners.
 */
using System.Collections.Generic;
using data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One ranking (RankingDetalSession.pRankingListVO), built in code: a root "RankingDetalView"
/// with "Text_Title" (the ranking's name), a "List" of "Render_i" rows ("Text_Rank",
/// "Text_Name", "Text_Point"), filled when SimpleInfoService answers, and a "CloseBtn".
/// </summary>
public class RankingDetalView : MonoBehaviour
{
    private RankingListVO m_pRankingListVO;
    private Transform m_pList;
    /// <summary>
    /// Dirty flag set by either service event and cleared at the start of RefreshView, so several
    /// events in one frame cause a single rebuild.
    /// </summary>
    private bool m_bInvalidate;

    public static RankingDetalView Create()
    {
        GameObject pObject = new GameObject("RankingDetalView");
        pObject.AddComponent<PreView>();
        pObject.AddComponent<DestroyWhenBackKey>();
        return pObject.AddComponent<RankingDetalView>();
    }

    public void InitView(GameObject pPreView)
    {
        GetComponent<PreView>().preView = pPreView;
        // The session is read once here, so changing it later does not change this view.
        m_pRankingListVO = TInstance<RankingDetalSession>.GetInstance.pRankingListVO;

        ViewBuildUtil.AddText(transform, "Text_Title", m_pRankingListVO == null ? string.Empty : m_pRankingListVO.strName);
        GameObject pList = new GameObject("List");
        pList.transform.SetParent(transform, false);
        m_pList = pList.transform;
        ViewBuildUtil.AddButton(transform, "CloseBtn", LM.getText("com@OK"), OnCloseBtnClick);

        TInstanceWithEventDispatcher<SimpleInfoService>.GetInstance.AddEventListener(SimpleInfoService.ON_GET_RANK_LIST, OnRankListChange);
        AllianceCreateAndJoinService.instance.addEventListener(AllianceCreateAndJoinService.ON_ALLIANCE_USER_SIMPLE_INFO_CHANGE, OnRankListChange);
        // With no ranking selected, no request is sent and the screen keeps an empty title and an
        // empty list.
        if (m_pRankingListVO != null)
        {
            TInstanceWithEventDispatcher<SimpleInfoService>.GetInstance.ReqRankList(m_pRankingListVO.nID);
        }
    }

    private void OnRankListChange(TEvent e)
    {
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
        // Walks backwards so that removing a child does not shift the indices still to visit. Each
        // row is detached first because Destroy only takes effect later in the frame.
        for (int i = m_pList.childCount - 1; i >= 0; i--)
        {
            GameObject pOld = m_pList.GetChild(i).gameObject;
            pOld.transform.SetParent(null);
            Destroy(pOld);
        }
        if (m_pRankingListVO == null)
            return;

        List<UnionRankInfo> pRankList = TInstanceWithEventDispatcher<SimpleInfoService>.GetInstance.GetRankList(m_pRankingListVO.nID);
        for (int i = 0; i < pRankList.Count; i++)
        {
            UserSimpleInfo pUser = AllianceCreateAndJoinService.instance.getUserSimpleInfoByID(pRankList[i].uin, false);
            GameObject pRow = new GameObject("Render_" + i);
            pRow.transform.SetParent(m_pList, false);
            ViewBuildUtil.AddText(pRow.transform, "Text_Rank", (i + 1).ToString());
            // A player without cached info shows as their uin until the user-info event rebuilds
            // the rows with names.
            ViewBuildUtil.AddText(pRow.transform, "Text_Name", pUser == null ? pRankList[i].uin.ToString() : pUser.name);
            // "N0" adds group separators and no decimals, e.g. 1234567 becomes "1,234,567" under
            // an English culture.
            ViewBuildUtil.AddText(pRow.transform, "Text_Point", pRankList[i].point.ToString("N0"));
        }
    }

    public void OnCloseBtnClick()
    {
        GetComponent<PreView>().isBack = true;
        Destroy(gameObject);
    }

    void OnDestroy()
    {
        // Checking HasInstance first keeps teardown from calling GetInstance on a service that has
        // no instance.
        if (TInstanceWithEventDispatcher<SimpleInfoService>.HasInstance)
            TInstanceWithEventDispatcher<SimpleInfoService>.GetInstance.RemoveEventListener(SimpleInfoService.ON_GET_RANK_LIST, OnRankListChange);
        if (AllianceCreateAndJoinService.hasIntance())
            AllianceCreateAndJoinService.instance.removeEventListener(AllianceCreateAndJoinService.ON_ALLIANCE_USER_SIMPLE_INFO_CHANGE, OnRankListChange);
    }
}

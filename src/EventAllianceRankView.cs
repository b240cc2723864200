/*
 * Lists the player's alliance members in rank order, with the scores held by EventService and the
 * names from AllianceCreateAndJoinService. Create builds the object, and InitView must follow
 * before anything shows. A change in either service only sets a flag, and the next Update rebuilds
 * every row from scratch. OnDestroy takes the two listeners off again.
 */
using System.Collections.Generic;
using data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The full ranking of the player's alliance members in events of one type, built in code: a
/// root "EventAllianceRankView" with one "Render_i" per member ("Text_Rank", "Text_Name",
/// "Text_Point"; names fill in as the players' simple info arrives) and a "CloseBtn".
/// </summary>
public class EventAllianceRankView : MonoBehaviour
{
    private int m_nType;
    private bool m_bInvalidate;
    private Transform m_pList;

    public static EventAllianceRankView Create()
    {
        GameObject pObject = new GameObject("EventAllianceRankView");
        pObject.AddComponent<PreView>();
        pObject.AddComponent<DestroyWhenBackKey>();
        return pObject.AddComponent<EventAllianceRankView>();
    }

    /// <summary>
    /// Until this runs m_pList is null, so Update draws nothing.
    /// </summary>
    public void InitView(int nType, GameObject pPreView)
    {
        m_nType = nType;
        GetComponent<PreView>().preView = pPreView;

        GameObject pList = new GameObject("List");
        pList.transform.SetParent(transform, false);
        m_pList = pList.transform;

        ViewBuildUtil.AddButton(transform, "CloseBtn", LM.getText("com@OK"), OnCloseBtnClick);

        // Both listeners only mark the view dirty, so several changes in one frame lead to a
        // single rebuild.
        AllianceCreateAndJoinService.instance.addEventListener(AllianceCreateAndJoinService.ON_ALLIANCE_USER_SIMPLE_INFO_CHANGE, OnInfoChange);
        TInstanceWithEventDispatcher<EventService>.GetInstance.AddEventListener(EventService.ON_EVENT_POINT_CHANGE, OnInfoChange);
        // The first fill happens in the next Update, not here.
        m_bInvalidate = true;
    }

    private void OnInfoChange(TEvent e)
    {
        m_bInvalidate = true;
    }

    void Update()
    {
        if (m_bInvalidate && m_pList != null)
        {
            RefreshView();
        }
    }

    private void RefreshView()
    {
        m_bInvalidate = false;
        // Old rows are detached before Destroy, which only removes them at the end of the frame,
        // so they do not sit beside the new Render_i rows under the list in the meantime.
        for (int i = m_pList.childCount - 1; i >= 0; i--)
        {
            GameObject pOld = m_pList.GetChild(i).gameObject;
            pOld.transform.SetParent(null);
            Destroy(pOld);
        }

        // The rank shown is the position in this list plus one, so the order comes from
        // EventService: the third entry shows "3".
        List<AllianceEventRankInfo> pRankList = TInstanceWithEventDispatcher<EventService>.GetInstance.GetAllianceEventRankInfoByEventType(m_nType);
        for (int i = 0; i < pRankList.Count; i++)
        {
            AllianceEventRankInfo pInfo = pRankList[i];
            // A member whose info has not arrived gets an empty name. When it arrives, the change
            // event triggers a rebuild that fills the name in.
            UserSimpleInfo pUser = AllianceCreateAndJoinService.instance.getUserSimpleInfoByID(pInfo.pDBUnionUser.user_id);

            GameObject pRow = new GameObject("Render_" + i);
            pRow.transform.SetParent(m_pList, false);
            ViewBuildUtil.AddText(pRow.transform, "Text_Rank", (i + 1).ToString());
            ViewBuildUtil.AddText(pRow.transform, "Text_Name", pUser == null ? string.Empty : pUser.name);
            // "N0" adds group separators for the current culture: 1234567 gives "1,234,567" under
            // en-US.
            ViewBuildUtil.AddText(pRow.transform, "Text_Point", pInfo.ulPoint.ToString("N0"));
        }
    }

    public void OnCloseBtnClick()
    {
        GetComponent<PreView>().isBack = true;
        Destroy(gameObject);
    }

    void OnDestroy()
    {
        // Listeners are removed only from a service that still has an instance.
        if (AllianceCreateAndJoinService.hasIntance())
            AllianceCreateAndJoinService.instance.removeEventListener(AllianceCreateAndJoinService.ON_ALLIANCE_USER_SIMPLE_INFO_CHANGE, OnInfoChange);
        if (TInstanceWithEventDispatcher<EventService>.HasInstance)
            TInstanceWithEventDispatcher<EventService>.GetInstance.RemoveEventListener(EventService.ON_EVENT_POINT_CHANGE, OnInfoChange);
    }
}

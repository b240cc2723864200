/*
 * Lists alliance members grouped into one section per level, from highest to lowest. InitView
 * marks the list dirty, and Update rebuilds it. Authority-change events from AllianceMemberService
 * call RefreshView at once.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ArabicSupport;
using data;

public class AllianceMemberView : MonoBehaviour
{
    private SimpleVList m_pSimpleVList;

    public static AllianceMemberView Create()
    {
        GameObject pPrefab = Resources.Load<GameObject>("ui/alliance/alliancemember/AllianceMemberView");
        GameObject pGameObject = Instantiate(pPrefab) as GameObject;

        AllianceMemberView pNewInforView = pGameObject.GetComponent<AllianceMemberView>();

        return pNewInforView;
    }

    public void InitView(GameObject pPreView = null)
    {
        transform.GetComponent<PreView>().preView = pPreView;

        m_bInvalidate = true;
    }

    void Awake()
    {
        m_pSimpleVList =  transform.Find("Panel/Mask/List").GetComponent<SimpleVList>();

        // RefreshView also serves as the event handler, so its TEvent parameter is unused, and
        // Update passes null.
        AllianceMemberService.GetInstance.AddEventListener(AllianceMemberService.ON_AUTHORITY_CHANGR, RefreshView);
    }
    
    bool m_bInvalidate = false;
    
    void Update()
    {
        if (m_bInvalidate)
        {
            RefreshView(null);
        }
    }

    void RefreshView(TEvent pTEvent)
    {
        m_bInvalidate = false;

        m_pSimpleVList.dataProvider = DataProviderUtil.getDataProvier(AllianceMemberService.GetInstance.GetAllianceUserDataListWithLevel());
    }

    void OnDestroy()
    {
        // Only unhooks while the service instance still exists.
        if (AllianceMemberService.HasInstance)
            AllianceMemberService.GetInstance.RemoveEventListener(AllianceMemberService.ON_AUTHORITY_CHANGR, RefreshView);
    }
}

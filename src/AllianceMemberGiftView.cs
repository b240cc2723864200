/*
 * Shows a gift shop panel for the alliance member held in AllianceMemberGiftSession. A text line
 * names that member, and a vertical list shows shop items of the type picked in the tab strip. Tab
 * changes, user-info change events from AllianceCreateAndJoinService and InitView only set a dirty
 * flag, and Update then rebuilds the view. Create loads and instantiates the prefab, and the
 * caller must call InitView afterward to link the previous view and trigger the first draw.
 */
using UnityEngine;
using UnityEngine.UI;
using ArabicSupport;
using DG;
using DG.Tweening;
using data;

public class AllianceMemberGiftView : MonoBehaviour
{
    #region UI Script

    private SimpleTab m_pSimpleTab;
    private SimpleVList m_pVList;
    private Text m_pInfoText;

    #endregion

    public static AllianceMemberGiftView Create()
    {
        GameObject pPrefab = Resources.Load<GameObject>("ui/alliance/alliancemember/AllianceMemberGiftView");  
        GameObject pGameObject = Instantiate(pPrefab) as GameObject;

        AllianceMemberGiftView pNewInforView = pGameObject.GetComponent<AllianceMemberGiftView>();

        return pNewInforView;
    }

    public void InitView(GameObject pPreView = null)
    {
        transform.GetComponent<PreView>().preView = pPreView;

        m_bInvalidate = true;
    }

    void Awake()
    {
        m_pInfoText = transform.Find("LayOut/Panel_Info/Text_Info").GetComponent<Text>();
        m_pSimpleTab = transform.Find("LayOut/TypeTab").GetComponent<SimpleTab>();
        m_pVList = transform.Find("LayOut/Panel/Mask/List").GetComponent<SimpleVList>();

        m_pSimpleTab.onTabChangeEvent += OnTabChange;

        AllianceCreateAndJoinService.instance.addEventListener(AllianceCreateAndJoinService.ON_ALLIANCE_USER_SIMPLE_INFO_CHANGE, OnUserSimpleInfoChange);
    }

    private void OnUserSimpleInfoChange(TEvent pEvent)
    {
        m_bInvalidate = true;
    }

    public void OnTabChange(int dex)
    {
        m_bInvalidate = true;
    }

    /// <summary>
    /// Dirty flag, so that several changes in one frame lead to a single RefreshView in the next
    /// Update.
    /// </summary>
    bool m_bInvalidate = false;

    void Update()
    {
        if (m_bInvalidate)
        {
            RefreshView();
        }
    }

    void RefreshView()
    {
        m_bInvalidate = false;

        // The member comes from the gift session, so CreateSession must have run before the first
        // refresh. If the user info is not loaded yet, the name text keeps its old value until the
        // info-change event marks the view dirty again.
        UserSimpleInfo pInfo = AllianceCreateAndJoinService.instance.getUserSimpleInfoByID(AllianceMemberGiftSession.GetInstance.pDBUnionUser.user_id);

        if (pInfo != null)
        {
            LM.setText(m_pInfoText, "AllianceMemberGiftView@Text_Info", pInfo.name);
        }

        // Tab indices start at zero while shop types start at one, so tab 0 shows type 1 and tab 1
        // shows type 2.
        this.m_pVList.dataProvider = DataProviderUtil.getDataProvier(ShopConfProxy.GetInstance.GetShopItemVOsByType(m_pSimpleTab.selectedIndex +1));
    }

    void OnDestroy()
    {
        if (m_pSimpleTab != null)
            m_pSimpleTab.onTabChangeEvent -= OnTabChange;

        AllianceCreateAndJoinService.instance.removeEventListener(AllianceCreateAndJoinService.ON_ALLIANCE_USER_SIMPLE_INFO_CHANGE, OnUserSimpleInfoChange);
    }
}

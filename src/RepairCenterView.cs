/*
 * Drives the repair-center window: it opens a repair session for a building, lists its repairable
 * units, and shows capacity, cost and any running repair. Session change events only set a dirty
 * flag, and Update rebuilds the view at most once per frame while that flag is set. The repair
 * buttons send requests through the military troop service. Destruction unsubscribes from the
 * shared session and disposes it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RepairCenterView : MonoBehaviour
{
    private Button m_pInstantButton;
    private Button m_pRepairButton;
    private GameObject m_pMaskBG;
    private GameObject m_pNoNeedRepair;

    private RepairCenterProgressPanel m_pRepairCenterProgressPanel;
    private RepairCenterVList m_pRepairCenterVList;
    private ResourcePanel m_pResourcePanel;
    private ScrollRect m_pScrollRect;
    private Slider m_pCapacitySlider;
    private SwitchNoticeBarScript m_pSwitchNoticeBarScript;
    private Text m_pCostValueText;

    private Text m_pInstantText;
    private Text m_pNoticeText;
    private Text m_pRepairText;

    private bool m_bInvalidate = false;

    #region Init
    /// <summary>
    /// Loads the prefab from Resources and returns its view component. An InitView overload should
    /// follow in the same frame, so the session holds a building before Start reads it.
    /// </summary>
    public static RepairCenterView Create()
    {
        GameObject prefab = Resources.Load<GameObject>("ui/repaircenter/RepairCenterView");
        GameObject go = Instantiate(prefab) as GameObject;
        return go.GetComponent<RepairCenterView>();
    }

    public void InitView(BuildingVO pVO,GameObject pPreView=null)
    {
        // The session is created before the dirty flag is set, because RefreshView reads its unit
        // list.
        TInstanceWithEventDispatcher<BattleUnitRepairSession>.GetInstance.CreateSession(pVO,false);
        transform.GetComponent<PreView>().preView = pPreView;
        m_bInvalidate = true;
    }

    public void InitView(GameObject pPreView=null)
    {
        // Picks the first building with advanced type 29 whose status is neither 2 nor 3. If none
        // matches, no session is created here.
        BuildingVO RepairCenterInfo = BuildingService.instance.getBuildingList().Find(p =>
        { if (p.advancedVO.type == 29 && (p.baseInfo.status != 2 && p.baseInfo.status != 3)) { return true; } else { return false; } });

        if (RepairCenterInfo != null)
        {
            InitView(RepairCenterInfo, pPreView);
        }
    }
    #endregion
	

	#region
	void Awake ()
	{
        m_pCapacitySlider = this.GetTSlider("LayOut/Panel/CostPanel/Panel/Slider_Capacity");
        m_pCostValueText = this.GetTText("LayOut/Panel/CostPanel/Panel/Text_CostValue");
        m_pInstantButton = this.GetTButton("LayOut/OperationalPanel/Button_Instant");
        m_pInstantText = this.GetTText("LayOut/OperationalPanel/Button_Instant/Panel/Text");
        m_pMaskBG = this.GetTGameObject("MaskBG");
        m_pNoNeedRepair = this.GetTGameObject("LayOut/Mask/List/Text_NoNeedRepair");
        m_pNoticeText = this.GetTText("LayOut/Mask/List/Notice/Text");
		m_pRepairButton = this.GetTButton("LayOut/OperationalPanel/Button_Repair");
        m_pRepairCenterProgressPanel = this.GetTUI<RepairCenterProgressPanel>("LayOut/Panel/ProgressPanel");
        m_pRepairCenterVList = this.GetTUI<RepairCenterVList>("LayOut/Mask/List");
        m_pRepairText= this.GetTText("LayOut/OperationalPanel/Button_Repair/Panel/Text");
        m_pResourcePanel = this.GetTUI<ResourcePanel>("LayOut/Panel/CostPanel/ResourcePanel");
        m_pScrollRect = this.GetTUI<ScrollRect>("LayOut/Mask");
        m_pSwitchNoticeBarScript = this.GetTUI<SwitchNoticeBarScript>("LayOut/Panel/CostPanel/Panel/Slider_Capacity/Text_Value");
        

        // The resource panel shows costs only, and it takes each resource's amount from the
        // session through CostFunction.
        m_pResourcePanel.pShowType = ResourcePanelShowType.COST_ONLY;
        m_pResourcePanel.hCostFunction = CostFunction;
        
        // Change events only mark the view dirty. OnDestroy removes this listener.
        TInstanceWithEventDispatcher<BattleUnitRepairSession>.GetInstance.AddEventListener("ON_REPAIR_UNIT_CHANGE", OnNeedRefreshView);
        TInstanceWithEventDispatcher<MilitaryTroopService>.GetInstance.UpdateRepairInfo();
	}

    private void OnNeedRefreshView(TEvent pEvent)
    {
        m_bInvalidate = true;
    }

    void Start()
    {
        // Start runs after InitView, so the header and the notice text can both read the session's
        // building.
        transform.Find("BuildingHeadView").GetComponent<BuildingHeadView>().data = TInstanceWithEventDispatcher<BattleUnitRepairSession>.GetInstance.pBuildingVO;
        m_pNoticeText.text = BuildingDescProxy.instance.getBuildingDescVOByID(TInstanceWithEventDispatcher<BattleUnitRepairSession>.GetInstance.pBuildingVO.advancedVO.id).functips;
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
        // The flag is cleared first, so an event raised during the rebuild schedules one more
        // refresh instead of being lost.
        m_bInvalidate = false;
        data.ProgressInfo pProgressVO = TInstanceWithEventDispatcher<MilitaryTroopService>.GetInstance .GetRepairingProgressInfo();
        m_pRepairCenterProgressPanel.SetProgressInfo(pProgressVO);
        // A running repair hides the cost panel and shows the mask. With no progress, the cost
        // panel shows instead.
        m_pResourcePanel.gameObject.SetActive(pProgressVO == null);
        m_pMaskBG.SetActive(pProgressVO != null);
        
        List<RepairUnitVO> pRepairVOList = TInstanceWithEventDispatcher<BattleUnitRepairSession>.GetInstance.pRepairUnitList;
        // A null or empty unit list disables scrolling and shows the no-repair-needed text. The
        // list still gets a provider built from it.
        if (pRepairVOList == null || pRepairVOList.Count == 0)
        {
            m_pScrollRect.enabled = false;
            m_pNoNeedRepair.SetActive(true);

        }
        else
        {
            m_pScrollRect.enabled = true;
            m_pNoNeedRepair.SetActive(false);
        }
        m_pRepairCenterVList.dataProvider = DataProviderUtil.getDataProvier(pRepairVOList);
        

        SetCostPanel();
        
    }

    public void SetCostPanel()
    {
        // The slider runs from zero up to the maximum content for the building's type, and it is
        // filled by all units that can still be repaired. N0 groups digits, so 1500 of 20000 reads
        // as 1,500/20,000 in an English culture.
        int nMaxCapacity = BuildingScaleConfProxy.GetInstance.GetMaxContentByType(TInstanceWithEventDispatcher<BattleUnitRepairSession>.GetInstance.pBuildingVO.advancedVO.type);
        int nCurCapacity = TInstanceWithEventDispatcher<MilitaryTroopService>.GetInstance.GetALLRepairableUnitCount();

        m_pCostValueText.text = TInstanceWithEventDispatcher<BattleUnitRepairSession>.GetInstance.nTotalSelectCount.ToString();
        m_pCapacitySlider.maxValue=nMaxCapacity;
        m_pCapacitySlider.value=nCurCapacity;
        m_pSwitchNoticeBarScript.SetMessage(nCurCapacity.ToString("N0") + "/" + nMaxCapacity.ToString("N0"), LM.getText("RepairCenterView@Text_Value"));
        m_pResourcePanel.UpdateValue();
        // Both repair buttons can be used only while at least one unit is selected.
        if (TInstanceWithEventDispatcher<BattleUnitRepairSession>.GetInstance.nTotalSelectCount > 0)
        {
            m_pInstantButton.interactable = true;
            m_pRepairButton.interactable = true;

        }
        else
        {
            m_pInstantButton.interactable = false;
            m_pRepairButton.interactable = false;
        }
        m_pInstantText.text =  TInstanceWithEventDispatcher<BattleUnitRepairSession>.GetInstance.nTotalInstantPrice.ToString("N0");
        // The normal-repair button shows the session's rated total time rather than a price.
        m_pRepairText.text=DateUtil.getTimeStr(TInstanceWithEventDispatcher<BattleUnitRepairSession>.GetInstance.nTotalTrainingTimeWithRate);
    }

    private ulong CostFunction(int nID)
    {

        // Each resource's cost comes from the session's current selection.
        return TInstanceWithEventDispatcher<BattleUnitRepairSession>.GetInstance.GetTotalResourceCostByResID(nID);
    }
#endregion

	#region 外部接口
    public void OnMoreInfoBtnClick()
    {
        CommonInfoView.Create(TInstanceWithEventDispatcher<BattleUnitRepairSession>.GetInstance.pBuildingVO);
    }

    public void OnRepairALLBtnClick()
    {
        // Selecting every unit changes the session, and its change event then triggers the
        // refresh.
        TInstanceWithEventDispatcher<BattleUnitRepairSession>.GetInstance.SelectALLUnit();
    }

    public void OnRepairInstantBtnClick()
    {
        // Instant repair stops here when the cash check on the instant price fails. Otherwise it
        // sends the request with the instant flag on.
        if (!HandleOpenShopCommand.CheckCashAndGoShop(TInstanceWithEventDispatcher<BattleUnitRepairSession>.GetInstance.nTotalInstantPrice, gameObject))
            return;

        uint nReqID =TInstanceWithEventDispatcher<MilitaryTroopService>.GetInstance.RepairUnit(true);
        // Both buttons show loading for the returned request id.
        ButtonLoading.show(nReqID, m_pInstantButton, null);
        ButtonLoading.show(nReqID, m_pRepairButton, null);
    }

    public void OnRepairBtnClick()
    {
        // A normal repair sends the same request with the instant flag off, and it makes no cash
        // check.
        uint nReqID = TInstanceWithEventDispatcher<MilitaryTroopService>.GetInstance.RepairUnit(false);
        ButtonLoading.show(nReqID, m_pInstantButton, null);
        ButtonLoading.show(nReqID, m_pRepairButton, null);
    }
#endregion

    void OnDestroy()
    {
        // The session is used only if it still exists. The listener is removed before the session
        // is disposed.
        if (TInstanceWithEventDispatcher<BattleUnitRepairSession>.HasInstance)
        {
            TInstanceWithEventDispatcher<BattleUnitRepairSession>.GetInstance.RemoveEventListener("ON_REPAIR_UNIT_CHANGE", OnNeedRefreshView);
            TInstanceWithEventDispatcher<BattleUnitRepairSession>.GetInstance.Dispose();
        }

    }
}

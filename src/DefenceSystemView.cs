/*
 * Drives the defence-building page, which has two tabs: Build (tab 0) lists defence or tactics
 * units, and Repair (tab 1) lists damaged units with their costs and the repair buttons. Awake
 * finds the widgets and subscribes to service and session events. The caller then binds the build
 * and repair sessions to a building through InitView. Tab changes and events only set a dirty
 * flag, and Update redraws in RefreshView, so several events in one frame cause one redraw.
 * Buttons forward to the repair session or DefenceSystemService, whose events mark the page dirty
 * again. OnDestroy unsubscribes and disposes the repair session.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using data;

public class DefenceSystemView : MonoBehaviour
{
	private Button m_pInstantButton;
	private Button m_pRepairButton;
	private DefenceSystemProgressPanel m_pProgressPanel;
	/// <summary>
	/// Shown only while a job is in progress and the Repair tab is selected.
	/// </summary>
	private GameObject m_pBGMask;
	private GameObject m_pNoNeedRepair;
	/// <summary>
	/// Five cost labels stored in order, so index i - 1 holds the label for resource id i.
	/// </summary>
	private List<Text> m_pResourceTextList;
	private ScrollRect m_pBuildScrollRect;
	private ScrollRect m_pRepairScrollRect;
	/// <summary>
	/// Sub-tab of the Build page: 0 lists defence units, any other index lists tactics units.
	/// </summary>
	private SimpleTab m_pBuildTypeTab;
	/// <summary>
	/// Main tab: 0 is Build, 1 is Repair.
	/// </summary>
	private SimpleTab m_pTypeTab;
	private SimpleVList m_pBuildList;
	private SimpleVList m_pRepairList;
	private Slider m_pBuildSlider;
	private Slider m_pCapacitySlider;
	private Slider m_pRepairSlider;
	private Text m_pBuildText;
	private Text m_pInstantBtnText;
	private Text m_pRepairBtnText;
	private Text m_pRepairText;
	private Text m_pSelectValueText;
	/// <summary>
	/// Dirty flag set by InitView, tab changes and events, and cleared by RefreshView.
	/// </summary>
	private bool m_bInvalidate;

	/// <summary>
	/// Loads and instantiates the prefab. InitView should follow before the next frame, because
	/// Start reads the building held by the build session.
	/// </summary>
	public static DefenceSystemView Create()
	{
		GameObject pPrefab = Resources.Load<GameObject>("ui/defencesystem/DefenceSystemView");
		GameObject pObject = Instantiate(pPrefab) as GameObject;
		DefenceSystemView pDefenceSystemView = pObject.GetComponent<DefenceSystemView>();
		return pDefenceSystemView;
	}

	/// <summary>
	/// With no building given, picks the first building of the configured defence class whose
	/// status is 0 or 1. Both sessions get the same building, and the flag schedules the first
	/// draw.
	/// </summary>
	public void InitView(BuildingVO pVO = null, GameObject pPreView = null)
	{
		if (pVO == null)
		{
			pVO = BuildingService.instance.getBuildingListByType(ParamConfProxy.instance.GetIntParam("defence_class")).Find(delegate(BuildingVO pData) {
				return pData.baseInfo.status == 1 || pData.baseInfo.status == 0;
			});
			if (pVO == null)
			{
				Destroy(gameObject);
			}
		}
		BattleUnitBuildSession.GetInstance.CreateSession(pVO, true);
		BattleUnitRepairSession.GetInstance.CreateSession(pVO, true);
		transform.GetComponent<PreView>().preView = pPreView;
		m_bInvalidate = true;
	}
	// Use this for initialization
	void Awake()
	{
		m_pResourceTextList = new List<Text>();
		m_pBGMask = transform.GetTGameObject("LayOut/MaskBG");
		m_pBuildList = transform.Find("LayOut/Build_Panel/Panel/Mask/List").GetComponent<SimpleVList>();
		m_pBuildScrollRect = transform.GetTUI<ScrollRect>("LayOut/Build_Panel/Panel/Mask");
		m_pBuildSlider = transform.Find("LayOut/ItemTab/Button_Build/Slider").GetComponent<Slider>();
		m_pBuildText = m_pBuildSlider.transform.Find("Text").GetComponent<Text>();
		m_pBuildTypeTab = transform.Find("LayOut/Build_Panel/Panel_TypeTab").GetComponent<SimpleTab>();
		m_pInstantBtnText = transform.GetTText("LayOut/Repair_Panel/OperationalPanel/Button_Instant/Panel/Text");
		m_pInstantButton = transform.GetTButton("LayOut/Repair_Panel/OperationalPanel/Button_Instant");
		m_pProgressPanel = transform.GetTUI<DefenceSystemProgressPanel>("LayOut/ProgressPanel");
		m_pRepairBtnText = transform.GetTText("LayOut/Repair_Panel/OperationalPanel/Button_Repair/Panel/Text");
		m_pRepairButton = transform.GetTButton("LayOut/Repair_Panel/OperationalPanel/Button_Repair");
		m_pRepairList = transform.Find("LayOut/Repair_Panel/Mask/List").GetComponent<SimpleVList>();
		m_pRepairScrollRect = transform.GetTUI<ScrollRect>("LayOut/Repair_Panel/Mask");
		m_pRepairSlider = transform.Find("LayOut/ItemTab/Button_Repair/Slider").GetComponent<Slider>();
		m_pRepairText = m_pRepairSlider.transform.Find("Text").GetComponent<Text>();
		m_pTypeTab = transform.Find("LayOut/ItemTab").GetComponent<SimpleTab>();
		m_pCapacitySlider = transform.GetTSlider("LayOut/Repair_Panel/CostPanel/Slider_Capacity");
		m_pSelectValueText = transform.GetTText("LayOut/Repair_Panel/CostPanel/Text_CostValue");
		m_pNoNeedRepair = transform.GetTGameObject("LayOut/Repair_Panel/Text_NoNeedRepair");
		// Button_Res1 to Button_Res5, so list index 0 holds resource 1.
		for (int i = 1; i <= 5; i++)
		{
			m_pResourceTextList.Add(transform.GetTText("LayOut/Repair_Panel/CostPanel/ResourcePanel/Button_Res" + i + "/Text"));
		}
		// Both tabs report to one handler; an index from either one reaches the same check.
		m_pTypeTab.onTabChangeEvent += OnTabChange;
		m_pBuildTypeTab.onTabChangeEvent += OnTabChange;
		BattleUnitRepairSession.GetInstance.AddEventListener("ON_REPAIR_UNIT_CHANGE", OnNeedRefreshView);
		DefenceSystemService.GetInstance.AddEventListener("ON_UPDATE_DEFENCE", OnNeedRefreshView);
		DefenceSystemService.GetInstance.AddEventListener("ON_UPDATE_REPAIR", OnNeedRefreshView);
		DefenceSystemService.GetInstance.AddEventListener("ON_UPDATE_TACTICS", OnNeedRefreshView);
		// Asks for fresh defence and tactics data; the answering update events mark the page
		// dirty.
		DefenceSystemService.GetInstance.UpdateDefenceInfo();
		DefenceSystemService.GetInstance.UpdateTacticsInfo();
	}

	public void OnTabChange(int dex)
	{
		// Index 1 rebuilds the session's repair unit list before the redraw, so the Repair tab
		// shows current damage.
		if (dex == 1)
		{
			BattleUnitRepairSession.GetInstance.GenerateRepairUnitList();
		}
		m_bInvalidate = true;
	}

	/// <summary>
	/// A repair selection change is dropped while the Build tab shows. The stocks and the running
	/// job also show in the header sliders and the progress panel of both tabs, so their events
	/// always redraw. The page is redrawn in full when a tab changes.
	/// </summary>
	void OnNeedRefreshView(TEvent pEvent)
	{
		switch (pEvent.name)
		{
			case "ON_REPAIR_UNIT_CHANGE":
				if (m_pTypeTab.selectedIndex != 1) return;
				break;
		}
		m_bInvalidate = true;
	}

	// Use this for initialization
	void Start()
	{
		// The header shows the building that InitView gave the build session.
		transform.Find("BuildingHeadView").GetComponent<BuildingHeadView>().data = BattleUnitBuildSession.GetInstance.pBuildingVO;
	}

	// Update is called once per frame
	void Update()
	{
		// Redraws at most once per frame, however many events arrived.
		if (m_bInvalidate)
		{
			RefreshView();
		}
	}

	private void RefreshView()
	{
		// The flag is cleared first, so an event raised during the redraw schedules another pass
		// on the next frame.
		m_bInvalidate = false;
		// Both header sliders use the same capacity; for example, 12 units with capacity 30 shows
		// "12/30".
		int nMax = BuildingScaleConfProxy.GetInstance.GetMaxContentByType("defence_class");
		int nValue = DefenceSystemService.GetInstance.GetALLUnitCount();
		m_pBuildText.text = nValue + "/" + nMax;
		m_pBuildSlider.maxValue = nMax;
		m_pBuildSlider.value = nValue;
		nValue = DefenceSystemService.GetInstance.GetALLRepairableUnitCount();
		m_pRepairText.text = nValue + "/" + nMax;
		m_pRepairSlider.maxValue = nMax;
		m_pRepairSlider.value = nValue;
		if (m_pTypeTab.selectedIndex == 0)
		{
			m_pBuildList.transform.Find("Notice_Top/Text_Info").GetComponent<Text>().text = BuildingDescProxy.instance.getBuildingDescVOByID(BattleUnitBuildSession.GetInstance.pBuildingVO.advancedVO.id).functips;
			List<object> pList;
			if (m_pBuildTypeTab.selectedIndex == 0)
			{
				pList = DataProviderUtil.getDataProvier(BattleUnitProxy.instance.GetDefenceSystemUnitVOs());
			}
			else
			{
				pList = DataProviderUtil.getDataProvier(BattleUnitProxy.instance.GetTacticsUnitVOs());
			}
			// Scrolling is disabled when the list is null or empty.
			m_pBuildScrollRect.enabled = pList != null && pList.Count > 0;
			m_pBuildList.dataProvider = pList;
		}
		else
		{
			m_pRepairList.transform.Find("Notice/Text").GetComponent<Text>().text = BuildingDescProxy.instance.getBuildingDescVOByID(BattleUnitRepairSession.GetInstance.pBuildingVO.advancedVO.id).functips;
			List<RepairUnitVO> pRepairUnitList = BattleUnitRepairSession.GetInstance.pRepairUnitList;
			// The "no repair needed" notice appears exactly when there is nothing to list.
			m_pNoNeedRepair.SetActive(!(pRepairUnitList != null && pRepairUnitList.Count > 0));
			m_pRepairScrollRect.enabled = pRepairUnitList != null && pRepairUnitList.Count > 0;
			m_pRepairList.dataProvider = DataProviderUtil.getDataProvier(pRepairUnitList);
			// Cost and button state are recalculated only while the Repair tab is shown.
			SetCostPanel();
		}
		// The panel gets the current job, or null, which hides it. The mask covers only the Repair
		// tab while a job runs, so Build stays usable.
		ProgressInfo pProgressInfo = DefenceSystemService.GetInstance.GetProgressInfo();
		m_pProgressPanel.SetProgressInfo(pProgressInfo);
		if (pProgressInfo != null)
		{
			m_pBGMask.SetActive(m_pTypeTab.selectedIndex == 1);
		}
		else
		{
			m_pBGMask.SetActive(false);
		}
	}

	public void SetCostPanel()
	{
		// The capacity slider mirrors the Repair header slider: repairable units against the class
		// capacity.
		int nMax = BuildingScaleConfProxy.GetInstance.GetMaxContentByType("defence_class");
		int nCurrent = DefenceSystemService.GetInstance.GetALLRepairableUnitCount();
		m_pSelectValueText.text = BattleUnitRepairSession.GetInstance.nTotalSelectCount.ToString();
		m_pCapacitySlider.maxValue = nMax;
		m_pCapacitySlider.value = nCurrent;
		m_pCapacitySlider.transform.Find("Text_Value").GetComponent<SwitchNoticeBarScript>().SetMessage(nCurrent + "/" + nMax, LM.getText("RepairCenterView@Text_Value"));
		// Resource ids 1 to 5 fill the five labels with the session's total cost for the current
		// selection.
		for (int i = 1; i <= 5; i++)
		{
			m_pResourceTextList[i - 1].text = UserResourceUtil.GetFormated(BattleUnitRepairSession.GetInstance.GetTotalResourceCostByResID(i));
		}
		// With nothing selected, both repair buttons are disabled.
		bool bEnable = (BattleUnitRepairSession.GetInstance.nTotalSelectCount != 0);
		m_pRepairButton.interactable = m_pInstantButton.interactable = bEnable;
		// "N0" adds group separators without decimals, for example 12500 becomes "12,500" in an
		// English culture.
		m_pInstantBtnText.text = BattleUnitRepairSession.GetInstance.nTotalInstantPrice.ToString("N0");
		// Shows the selection's total time after the rate is applied.
		m_pRepairBtnText.text = DateUtil.getTimeStr(BattleUnitRepairSession.GetInstance.nTotalTrainingTimeWithRate);
	}

	/// <summary>
	/// Opens quick buy for the given resource id and passes this page as the preview object.
	/// </summary>
	public void OnResourceButton(int nIndex)
	{
		QuickBuyData pData = new QuickBuyData();
		pData.nResourceID = nIndex;
		pData.pPreView = gameObject;
		new QuickBuyCommand().excute(pData);
	}

	public void OnMoreInfoBtnClick()
	{
		// Info is shown for the building of the session that belongs to the active tab.
		if (m_pTypeTab.selectedIndex == 0)
		{
			CommonInfoView.Create(BattleUnitBuildSession.GetInstance.pBuildingVO);
		}
		else
		{
			CommonInfoView.Create(BattleUnitRepairSession.GetInstance.pBuildingVO);
		}
	}

	public void OnRepairALLBtnClick()
	{
		BattleUnitRepairSession.GetInstance.SelectALLUnit();
	}

	public void OnRepairInstantBtnClick()
	{
		// Sends the instant repair only when CheckCashAndGoShop accepts the total instant price;
		// otherwise no request is sent.
		if (HandleOpenShopCommand.CheckCashAndGoShop(BattleUnitRepairSession.GetInstance.nTotalInstantPrice, gameObject))
		{
			DefenceSystemService.GetInstance.RepairUnit(true);
		}
	}

	public void OnRepairBtnClick()
	{
		// false requests a timed repair, not an instant one.
		DefenceSystemService.GetInstance.RepairUnit(false);
	}

	void OnDestroy()
	{
		DefenceSystemService.GetInstance.RemoveEventListener("ON_UPDATE_DEFENCE", OnNeedRefreshView);
		DefenceSystemService.GetInstance.RemoveEventListener("ON_UPDATE_REPAIR", OnNeedRefreshView);
		DefenceSystemService.GetInstance.RemoveEventListener("ON_UPDATE_TACTICS", OnNeedRefreshView);
		// The repair session is touched only if it still exists; Dispose ends it together with the
		// page.
		if (BattleUnitRepairSession.HasInstance)
		{
			BattleUnitRepairSession.GetInstance.RemoveEventListener("ON_REPAIR_UNIT_CHANGE", OnNeedRefreshView);
			BattleUnitRepairSession.GetInstance.Dispose();
		}
	}
}

/*
 * Shows the alliance gift panel: a sorted list of gift rows, a level label, a points counter and a
 * progress slider. InitView asks the gift service for gift info, and the service's gift events all
 * go to OnGiftChange, which rebuilds the list from the service and sets m_bInvalidate. Update
 * redraws the level and points block on the next frame whenever that flag is set, so several
 * events in one frame cause one redraw. Listeners added in Awake are removed in OnDestroy on the
 * same shared service instance.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using data;

public class AllianceGiftView : MonoBehaviour
{
    private GameObject m_pLoadPanel;

    //按钮
    private SimpleVList m_pSimpleVList;
    private Slider m_pSlider;
    private ScrollRect m_pScrollRect;
    private Button m_pCleanButton;

    private Text m_pLevelText;
    private Text m_pNumText;

    /// <summary>
    /// Dirty flag for the level and points block; InitView and OnGiftChange set it, and RefreshView
    /// clears it first.
    /// </summary>
    private bool m_bInvalidate;
    /// <summary>
    /// Instantiates the prefab from Resources and returns its component; InitView must be called
    /// afterwards to link the previous view and request data.
    /// </summary>
    public static AllianceGiftView Create()
    {
        GameObject pAllianceGiftViewGo = Resources.Load<GameObject>("ui/alliance/alliancegift/AllianceGiftView" );
        GameObject pView = Instantiate(pAllianceGiftViewGo) as GameObject;
        AllianceGiftView pAllianceGiftView = pView.GetComponent< AllianceGiftView>();
        return pAllianceGiftView;
    }

    public void InitView(GameObject pPreView = null)
    {
        transform.GetComponent<PreView>().preView = pPreView;
        TInstanceWithEventDispatcher<AllianceGiftService>.GetInstance.ReqGiftInfo();
        m_bInvalidate = true;
    }

    private void Awake()
    {
        m_pLoadPanel = this.GetTGameObject("Panel/Panel_Load");

        m_pLevelText = this.GetTText("Panel_Info/Slider/Text_Level");
        m_pNumText = this.GetTText("Panel_Info/Slider/Text_Value");

        m_pSimpleVList = this.GetTUI<SimpleVList>("Panel/Mask/List" );
        m_pSlider = this.GetTSlider("Panel_Info/Slider" );
        m_pScrollRect = this.GetTUI<ScrollRect>("Panel/Mask" );
        m_pCleanButton = this.GetTButton("Panel/Button_CleanALL");

        TInstanceWithEventDispatcher<AllianceGiftService>.GetInstance.AddEventListener("ON_RECEIVE_ALLIANCE_GIFT" , OnGiftChange );
        TInstanceWithEventDispatcher<AllianceGiftService>.GetInstance.AddEventListener("ON_OPEN_GIFT_SUCCESS", OnGiftChange);
        TInstanceWithEventDispatcher<AllianceGiftService>.GetInstance.AddEventListener("ON_CLEAN_GIFT_SUCCESS", OnGiftChange);
        TInstanceWithEventDispatcher<AllianceGiftService>.GetInstance.AddEventListener("ON_GET_USER_GIFT_SUCCESS", OnGiftChange );
        TInstanceWithEventDispatcher<AllianceGiftService>.GetInstance.AddEventListener("ON_GET_USER_GIFT_FAIL", OnGiftChange);
    }

    private void OnGiftChange( TEvent pTEvent)
    {
        if(pTEvent.name == "ON_GET_USER_GIFT_SUCCESS")
        {
            // The loading panel is hidden only on the user-gift success event; other events leave
            // it as it is.
            m_pLoadPanel.SetActive( false );
        }
        else if( pTEvent.name =="ON_GET_USER_GIFT_FAIL")
        {
            Alert.Show(null , "com@GetAllianceGiftFail" );
        }

        //创建分享list
        List<object> pList = TInstanceWithEventDispatcher<AllianceGiftService>.GetInstance.pALLGiftList;
        // Sorts the service's own list in place, highest instance ID first, before handing it to
        // the list control.
        pList.Sort( OnSort);
        m_pSimpleVList.dataProvider = pList;
        //如果 没有数据，那么这个按钮和list 都是无效的
        if (m_pSimpleVList.dataProvider == null || m_pSimpleVList.dataProvider.Count <= 0)
        {
            //没有数据 将翻页移动到起点
            m_pScrollRect.enabled = false;
            //设置按钮不可用
            m_pCleanButton.interactable = false;
        }
        else
        {
            m_pScrollRect.enabled = true;
            //设置按钮可用
            m_pCleanButton.interactable = true;
        }
        m_bInvalidate = true;
    }

    private void Update()
    {
        if (m_bInvalidate)
        {
            RefreshView();
        }
    }

    private void RefreshView()
    {
        m_bInvalidate = false;

        ulong ulNowPoint = TInstanceWithEventDispatcher<AllianceGiftService>.GetInstance.ulNowPoint;
        // The slider maximum is the ulPoint of the current level's row, not a cumulative total; a
        // level missing from the config throws here.
        ulong ulNextLevelPoint = AllianceGiftLevelConfProxy.GetInstance.GetAllianceGiftLevelVOByLevel( TInstanceWithEventDispatcher<AllianceGiftService>.GetInstance.nGiftLevel).ulPoint;
        //设置等级
        LM.setText( m_pLevelText, "AllianceGiftView@Text_Level" , TInstanceWithEventDispatcher<AllianceGiftService>.GetInstance.nGiftLevel.ToString("N0"));


        //设置数量
        m_pNumText.text = ulNowPoint.ToString("N0") + "/" + ulNextLevelPoint.ToString("N0");

        //设置进度条
        m_pSlider.maxValue = ulNextLevelPoint;
        // The slider takes floats, so very large ulong point values lose precision in the bar but
        // not in the text.
        m_pSlider.value = ulNowPoint;
    }
    
    public void OnCleanALLBtnClick()
    {
        // Sends the parameterless CleanGift request; when the service dispatches
        // ON_CLEAN_GIFT_SUCCESS, OnGiftChange rebuilds the list.
        ButtonLoading.show( TInstanceWithEventDispatcher<AllianceGiftService>.GetInstance.CleanGift(), m_pCleanButton);
    }

    private void OnDestroy()
    {
        TInstanceWithEventDispatcher<AllianceGiftService>.GetInstance.RemoveEventListener("ON_RECEIVE_ALLIANCE_GIFT", OnGiftChange);
        TInstanceWithEventDispatcher<AllianceGiftService>.GetInstance.RemoveEventListener("ON_OPEN_GIFT_SUCCESS", OnGiftChange);
        TInstanceWithEventDispatcher<AllianceGiftService>.GetInstance.RemoveEventListener("ON_CLEAN_GIFT_SUCCESS", OnGiftChange);
        TInstanceWithEventDispatcher<AllianceGiftService>.GetInstance.RemoveEventListener("ON_GET_USER_GIFT_SUCCESS", OnGiftChange);
        TInstanceWithEventDispatcher<AllianceGiftService>.GetInstance.RemoveEventListener("ON_GET_USER_GIFT_FAIL", OnGiftChange);
    }

    /// <summary>
    /// Compares by instance ID, reading inst_id from a DBUnionGift and inst from anything else,
    /// then negates the result for descending order. Example: IDs 5 and 9 give -(5.CompareTo(9)) =
    /// 1, so 9 comes first.
    /// </summary>
    private int OnSort( object x,  object y) {
            int nX = 0;
            int nY = 0;

            if (x is DBUnionGift)
            {
                DBUnionGift pAllianceGiftObjX = x as DBUnionGift;
                nX = pAllianceGiftObjX.inst_id;
            }
            else
            {
                DBUnionUserGift pAwardVOObjX = x as DBUnionUserGift;
                nX = pAwardVOObjX.inst;
            }

            if (y is DBUnionGift)
            {
                DBUnionGift pAllianceGiftObjY = y as DBUnionGift;
                nY = pAllianceGiftObjY.inst_id;
            }
            else
            {
                DBUnionUserGift pAwardVOObjY = y as DBUnionUserGift;
                nY = pAwardVOObjY.inst;
            }

            return -(nX.CompareTo(nY));
        }
}

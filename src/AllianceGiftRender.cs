/*
 * Renders one alliance gift row in a list, accepting either a DBUnionGift or a DBUnionUserGift as
 * its data. A DBUnionGift that the gift service reports as invalid shows a clean button. Otherwise
 * it shows an open button, and a coroutine counts down the remaining time once per second,
 * switching the row to clean when time runs out. A DBUnionUserGift always shows the clean button,
 * with its awards joined into the description. OnButtonClick dispatches to whichever of OnOpen or
 * OnClean was last chosen, and both send the stored instance ID to the gift service.
 */
using data;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class AllianceGiftRender : ARender
{
    /// <summary>
    /// Set by refreshView and by the countdown; OnButtonClick invokes it, so it stays null until
    /// data has been set once.
    /// </summary>
    private System.Action m_hBtnAction;
    private Button m_pCleanButton;
    private Button m_pOpenButton;

    private Coroutine m_pCoroutine;

    private Image m_pIcon;
    private Text m_pDescText;
    private Text m_pNameText;

    private int m_nInstID;

    private void Awake()
    {
        m_pCleanButton = transform.Find( "Button_Clean" ).GetComponent<Button>();
        m_pDescText = transform.Find( "Text_Desc" ).GetComponent<Text>();
        m_pIcon = transform.Find( "Image_Icon" ).GetComponent<Image>();
        m_pNameText = transform.Find( "Text_Name" ).GetComponent<Text>();
        m_pOpenButton = transform.Find( "Button_Open" ).GetComponent<Button>();
    }

    /// <summary>
    /// Draws at once when data is set, then clears _needRefreshView to mark the view as up to date.
    /// </summary>
    protected override void onSetData()
    {
        refreshView();
        _needRefreshView = false;
    }

    protected override void refreshView()
    {
        //刷新倒计时计数器
        if (m_pCoroutine != null)
        {
            // The countdown from the previous data must stop first, or two countdowns could run
            // and overwrite the description.
            StopCoroutine( m_pCoroutine );
            m_pCoroutine = null;
        }

        //打开一次联盟礼包 服务器返回的数据
        if (this.data is DBUnionGift)
        {
            DBUnionGift pAllianceGift = this.data as DBUnionGift;
            m_nInstID = pAllianceGift.inst_id;

            //如果是失效的或者已经是领取状态的
            if(TInstanceWithEventDispatcher<AllianceGiftService>.GetInstance.IsGiftInvalidate(pAllianceGift))
            {
                m_hBtnAction = OnClean;
                m_pOpenButton.gameObject.SetActive( false );
                m_pCleanButton.gameObject.SetActive( true );
                //设置字符串
                LM.setText( m_pDescText , "com@Invalidate" );
            }
            else         //未失效 未被领取的状态
            {
                m_hBtnAction = OnOpen;
                m_pOpenButton.gameObject.SetActive( true );
                m_pCleanButton.gameObject.SetActive( false );
                if(TInstanceWithEventDispatcher<AllianceGiftService>.GetInstance.IsRequestGift(m_nInstID))
                {
                    // When the service reports a request for this instance, the open button stays
                    // visible but cannot be clicked.
                    m_pOpenButton.interactable = false;
                }
                else
                {
                    m_pOpenButton.interactable = true;
                }
                m_pCoroutine = StartCoroutine( SetProgressPercent() );
            }

            //获取对应的联盟礼包的VO
            AllianceGiftVO pAllianceGiftVO = AllianceGiftConfProxy.GetInstance.GetAllianceGiftVOByID( pAllianceGift.type );
            //设置名字
            LM.setText(m_pNameText, pAllianceGiftVO.strName );
            //设置图像
            m_pIcon.sprite = TResources.loadSprite( pAllianceGiftVO.strIcon, "png" );
        }
        //打开二次联盟礼包 服务器返回的数据
        else if (this.data is DBUnionUserGift )
        {
            DBUnionUserGift pAllianceGift = this.data as DBUnionUserGift;
            m_nInstID = pAllianceGift.inst;
            //打开二次联盟礼包一定是失效的
            {
                m_hBtnAction = OnClean;
                m_pOpenButton.gameObject.SetActive( false );
                m_pCleanButton.gameObject.SetActive( true );
                //把礼包里的奖励拼接成描述
                string strDesc = string.Empty;
                int nCount;

                for (nCount = 0; nCount <pAllianceGift.award_list.Count ; nCount++)
                {
                    // Awards are joined with commas, with no separator after the last one: three
                    // awards give "a,b,c".
                    AwardVO pAwardVO = new AwardVO(pAllianceGift.award_list[nCount]);
                    strDesc += pAwardVO.awardDesc;
                    if(nCount < pAllianceGift.award_list.Count -1)
                    {
                        strDesc += ",";
                    }
                }
                //获取对应的联盟礼包的VO
                AllianceGiftVO pAllianceGiftVO = AllianceGiftConfProxy.GetInstance.GetAllianceGiftVOByID( pAllianceGift.type );
                //设置名字
                LM.setText(m_pNameText, pAllianceGiftVO.strName );

                //设置内容
                m_pDescText.text = strDesc;
                //设置图像
                m_pIcon.sprite = TResources.loadSprite( pAllianceGiftVO.strIcon, "png" );
            }
        }
    }

    IEnumerator SetProgressPercent()
    {
        while (true)
        {
            // Remaining seconds of a 24-hour window counted from the gift's create_time. Example:
            // a gift created 3600 seconds before serverTime gives 86400 - 3600 = 82800.
            int nTime = 24*60*60 - (LoginService.Instance.serverTime - (int)(this.data as DBUnionGift).create_time );
            // Once the window has passed, the row switches to the same clean state that
            // refreshView shows for an invalid gift, and the loop ends.
            if(nTime <0 )
            {
                m_hBtnAction = OnClean;
                m_pOpenButton.gameObject.SetActive( false );
                m_pCleanButton.gameObject.SetActive( true );
                LM.setText( m_pDescText , "com@Invalidate" );
                StopCoroutine( m_pCoroutine );
                yield break;
            }

            LM.setText( m_pDescText , "com@Colon" , LM.getText("com@leftTime") , DateUtil.getTimeStr( nTime ) );
            // Ticks once per second of scaled game time.
            yield return new WaitForSeconds( 1 );
        }
    }

    public void OnButtonClick()
    {
        m_hBtnAction();
    }

    private void OnOpen()
    {
        ButtonLoading.show( TInstanceWithEventDispatcher<AllianceGiftService>.GetInstance.OpenGift( m_nInstID ),transform.Find("Button_Open").GetComponent<Button>() );
    }

    private void OnClean()
    {
        ButtonLoading.show( TInstanceWithEventDispatcher<AllianceGiftService>.GetInstance.CleanGift( m_nInstID ), transform.Find("Button_Clean").GetComponent<Button>());
    }
}

/// <summary>
/// Runs an in-app purchase as a two-step exchange with the game server over SocketWrapper. Purchase
/// sends a create-trade request for the chosen product. The reply stores the returned pay info and
/// starts the store purchase through the overridden OnPurchase. Once the store side finishes, a
/// subclass calls ReqGetBuyResult, and the buy-result reply grants awards and dispatches
/// ON_PURCHASE_SUCCESS or ON_PURCHASE_FAIL. m_bIsPurchasing and m_pLastProductVO carry state
/// between these steps, and replies are handled only after a successful OnInitializeComplete.
/// </summary>
public class AInAppPurchaseManager : TInstanceWithEventDispatcher<AInAppPurchaseManager>
{
    public const string ON_INIT_COMPLETE = "ON_INIT_COMPLETE";
    public const string ON_INIT_FAIL = "ON_INIT_FAIL";
    public const string ON_PURCHASE_SUCCESS = "ON_PURCHASE_SUCCESS";
    public const string ON_PURCHASE_FAIL = "ON_PURCHASE_FAIL";

    /// <summary>
    /// Product of the trade in progress; it is replaced by the server's product when the
    /// create-trade reply names another ID.
    /// </summary>
    protected ProductVO m_pLastProductVO;
    /// <summary>
    /// Set when a trade request is sent; cleared by a rejected create-trade reply or by any
    /// buy-result reply.
    /// </summary>
    protected bool m_bIsPurchasing;

    public bool bIsPurchasing
    {
        get { return m_bIsPurchasing; }
    }

    protected int m_nPlatformType;

    public int nPlatformType
    {
        get { return m_nPlatformType; }
    }

    /// <summary>
    /// Reads and writes the google_pay_info_list field of the user's pay record whatever the
    /// subclass, so replacing the pay record on a buy result replaces this value too.
    /// </summary>
    public data.PayInfo pPayInfo
    {
        get { return LoginService.Instance.loginInfo.home_user_data.pay.google_pay_info_list; }
        set { LoginService.Instance.loginInfo.home_user_data.pay.google_pay_info_list = value; }
    }

    public static AInAppPurchaseManager GetInstance
    {
        get
        {
            // Once the instance exists, it is returned without taking the lock.
            if (g_pInstance == null)
            {
                object pInstanceLock = g_pInstanceLock;
                System.Threading.Monitor.Enter(pInstanceLock);
                try
                {
                    if (g_pInstance == null)
                    {
                        // The StoreKit manager on iPhone, Google's elsewhere; the lock with the
                        // second null check keeps two threads from each creating one.
                        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
                        {
                            g_pInstance = new AppleInAPPPurchaseManager();
                        }
                        else
                        {
                            g_pInstance = new GoogleInAPPPurchaseManager();
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(pInstanceLock);
                }
            }
            return (AInAppPurchaseManager)g_pInstance;
        }
    }

    protected void OnInitializeComplete(bool IsSuccess)
    {
        if (IsSuccess)
        {
            // Subscribing only on success means no trade replies are handled before the store is
            // ready.
            SocketWrapper.Instance.OnSeverMsg += new SocketWrapper.SeverMsgDelegate(OnSeverMsg);
            m_bIsInit = true;
            DispatchEvent(ON_INIT_COMPLETE);
        }
        else
        {
            m_bIsInit = false;
            DispatchEvent(ON_INIT_FAIL);
        }
    }

    private void OnSeverMsg(data.CsInfo pCsInfo)
    {
        if (pCsInfo.cmd == data.CmdID.RspCreatTradeSeq)
        {
            if (pCsInfo.result == 0)
            {
                pPayInfo = pCsInfo.ext_info1.rsp_create_trade_seq.pay_info;
                // The server may bill a different product; its ProductVO is looked up so the store
                // buys what was billed.
                if (pPayInfo.product_id != m_pLastProductVO.nID)
                {
                    m_pLastProductVO = ProductConfProxy.GetInstance.GetProductVOByID(pPayInfo.product_id);
                }
                PurchaseIDVO pPurchaseIDVO = m_pLastProductVO.pPurchaseIDVO;
                if (pPurchaseIDVO != null)
                {
                    OnPurchase(pPurchaseIDVO.strPurchaseID, pPayInfo.orderserial);
                    TalkingDataManager.GetInstance.OnChargeRequest(pPayInfo.orderserial, m_pLastProductVO, PlatformConfig.GetInstance.Channel_Name);
                }
            }
            else
            {
                // A rejected trade frees the flag and replaces the stored order with a new
                // PayInfo.
                m_bIsPurchasing = false;
                pPayInfo = new data.PayInfo();
            }
        }
        else if (pCsInfo.cmd == data.CmdID.RspGetBuyResult)
        {
            m_bIsPurchasing = false;
            if (pCsInfo.result == 0)
            {
                data.CmdRspGetBuyResult pParam = pCsInfo.ext_info1.rsp_get_buy_result;
                LoginService.Instance.loginInfo.home_user_data.pay = pParam.pay;

                new HandleAwardListCommand().excute(pParam.award_list);
                new HandleAwardListCommand().excute(pParam.ext_award_list);

                TalkingDataManager.GetInstance.OnChargeSuccess(pParam.orderserial);

                InAPPPurchaseEvent pEvent = new InAPPPurchaseEvent();
                pEvent.data = pParam;
                pEvent.name = ON_PURCHASE_SUCCESS;
                pEvent.pProductVO = m_pLastProductVO;
                DispatchEvent(pEvent);
            }
            else
            {
                pPayInfo = new data.PayInfo();
                DispatchEvent(ON_PURCHASE_FAIL);
            }
        }
    }

    protected override void OnDispose()
    {
        SocketWrapper.Instance.OnSeverMsg -= new SocketWrapper.SeverMsgDelegate(OnSeverMsg);
        base.OnDispose();
    }

    public void Purchase(ProductVO pProductVO)
    {
        if (m_bIsPurchasing)
        {
            Alert.Show(null, LM.getText("com@ProductPurchasing"));
            return;
        }

        // A non-empty orderserial in the stored pay info makes the user confirm before a new trade
        // starts; cancelling changes nothing.
        if (!string.IsNullOrEmpty(AInAppPurchaseManager.GetInstance.pPayInfo.orderserial))
        {
            Alert.Show(
                LM.getText("com@PayAlert"),
                delegate(object pParam)
                {
                    m_pLastProductVO = pProductVO;
                    m_bIsPurchasing = true;
                    ReqCreatTradeSeq();
                },
                null,
                null,
                LM.getText("com@confirmed"),
                LM.getText("com@cancelLabel"));
        }
        else
        {
            // The flag is set before sending, so a second call during the round trip hits the
            // alert above.
            m_bIsPurchasing = true;
            m_pLastProductVO = pProductVO;
            ReqCreatTradeSeq();
        }
    }

    private void ReqCreatTradeSeq()
    {
        data.CsInfo pCsInfo = new data.CsInfo();
        pCsInfo.ext_info1 = new data.CsExtInfo1();
        pCsInfo.cmd = data.CmdID.ReqCreatTradeSeq;

        data.CmdReqCreatTradeSeq pCmdReqCreatTradeSeq = new data.CmdReqCreatTradeSeq();
        pCmdReqCreatTradeSeq.pay_type = this.nPlatformType;
        pCmdReqCreatTradeSeq.product_id = m_pLastProductVO.nID;
        pCsInfo.ext_info1.req_create_trade_seq = pCmdReqCreatTradeSeq;

        SocketWrapper.Instance.SendData(pCsInfo);
    }

    /// <summary>
    /// Asks the server to verify a finished store transaction: the receipt goes as session, and the
    /// GUID lets the reply be matched to its caller.
    /// </summary>
    protected uint ReqGetBuyResult(string strReceipt, string strGUID)
    {
        DebugUtil.Log("ReqGetBuyResult | " + strReceipt + " | " + strGUID);

        data.CsInfo pCsInfo = new data.CsInfo();
        pCsInfo.ext_info1 = new data.CsExtInfo1();
        pCsInfo.cmd = data.CmdID.ReqGetBuyResult;

        data.CmdReqGetBuyResult pCmd = new data.CmdReqGetBuyResult();
        pCmd.guid = strGUID;
        pCmd.pay_type = this.nPlatformType;
        pCmd.session = strReceipt;

        pCsInfo.ext_info1.req_get_buy_result = pCmd;
        return SocketWrapper.Instance.SendData(pCsInfo);
    }

    /// <summary>
    /// Called after a successful create-trade reply with the store ID and order serial; the base
    /// does nothing, and subclasses start the store purchase.
    /// </summary>
    protected virtual void OnPurchase(string strID, string strDeveloperPayload)
    {
    }

    public virtual void VerifyComplete(object pObject, int nResult)
    {
    }
}

/// <summary>
/// Success event that also carries m_pLastProductVO as it was at dispatch.
/// </summary>
public class InAPPPurchaseEvent : TEvent
{
    public ProductVO pProductVO = null;
}

/*
 * A short-lived GameObject waits for the buy-result reply to one Apple verification request,
 * identified by its GUID. It forwards the result to the purchase manager's VerifyComplete and then
 * destroys itself.
 */
using UnityEngine;

public class AppleVerifyPayControler : MonoBehaviour
{
    private IOSStoreKitResponse m_pIOSStoreKitResponse;
    private string m_strGUID;

    public static AppleVerifyPayControler Create()
    {
        GameObject pGameObject = new GameObject();
        pGameObject.name = "AppleVerifyPayControler";
        return pGameObject.AddComponent<AppleVerifyPayControler>();
    }

    private void Awake()
    {
        // Awake runs during AddComponent, so the controller listens before Verify is called;
        // DontDestroyOnLoad keeps it across scene loads until its reply arrives.
        SocketWrapper.Instance.OnSeverMsg += new SocketWrapper.SeverMsgDelegate(OnSeverMsg);
        DontDestroyOnLoad(this);
    }

    public void Verify(IOSStoreKitResponse pIOSStoreKitResponse, string strGUID)
    {
        m_pIOSStoreKitResponse = pIOSStoreKitResponse;
        m_strGUID = strGUID;
        transform.name = transform.name + " - " + m_strGUID;
    }

    private void OnSeverMsg(data.CsInfo pCsInfo)
    {
        // Replies for other GUIDs are ignored, so several controllers can wait at once.
        if (pCsInfo.cmd == data.CmdID.RspGetBuyResult &&
            pCsInfo.ext_info1 != null &&
            pCsInfo.ext_info1.rsp_get_buy_result != null &&
            pCsInfo.ext_info1.rsp_get_buy_result.guid == m_strGUID)
        {
            AppleInAPPPurchaseManager.GetInstance.VerifyComplete(m_pIOSStoreKitResponse, pCsInfo.result);

            SocketWrapper.Instance.OnSeverMsg -= new SocketWrapper.SeverMsgDelegate(OnSeverMsg);
            Destroy(this.gameObject);
        }
    }
}

/*
 * Loading screen shown while a mail's detail is fetched. Start writes the mail title, starts a
 * ReportHandle to make the request and listens for the same success and failure events. Either
 * event closes this screen 0.055 s later.
 */
using data;
using System;
using UnityEngine;
using UnityEngine.UI;

public class ReportLoadingView : MonoBehaviour
{
    private CreateMailViewData pCreateMailViewData;
    /// <summary>
    /// Copied in initView so that Start can write it into the title text.
    /// </summary>
    private string titleNameStr = string.Empty;
    public ReportLoadingView()
    {
    }

    public static ReportLoadingView create()
    {
        GameObject original = Resources.Load<GameObject>("ui/mail/ReportLoadingView");
        GameObject obj2 = UnityEngine.Object.Instantiate((UnityEngine.Object) original) as GameObject;
        return obj2.GetComponent<ReportLoadingView>();
    }

    public void initView(CreateMailViewData cmvd, GameObject pre = null)
    {
        base.transform.GetComponent<PreView>().preView = pre;
        this.pCreateMailViewData = cmvd;
        this.titleNameStr = cmvd.pMailVO.strTitle;
    }

    private void closeThis()
    {
        UnityEngine.Object.Destroy(base.gameObject);
    }

    private void OnDestroy()
    {
        // Both subscriptions point at reciveMailDesc and are removed together, so the service
        // stops calling this object.
        TInstanceWithEventDispatcher<MailService>.GetInstance.RemoveEventListener("ON_GET_MAIL_DESC_INFO_SUCCESS", new Action<TEvent>(this.reciveMailDesc));
        TInstanceWithEventDispatcher<MailService>.GetInstance.RemoveEventListener("ON_GET_MAIL_DESC_INFO_FAIL", new Action<TEvent>(this.reciveMailDesc));
    }

    private void reciveMailDesc(TEvent e)
    {
        base.CancelInvoke("closeThis");
        // Repeated events restart the 0.055 s delay, so closeThis runs only once.
        base.Invoke("closeThis", 0.055f);
    }

    private void Start()
    {
        base.transform.Find("ViewTopUI/nameTxt").GetComponent<Text>().text = this.titleNameStr;
        new ReportHandle().excute(this.pCreateMailViewData);
        TInstanceWithEventDispatcher<MailService>.GetInstance.AddEventListener("ON_GET_MAIL_DESC_INFO_SUCCESS", new Action<TEvent>(this.reciveMailDesc));
        TInstanceWithEventDispatcher<MailService>.GetInstance.AddEventListener("ON_GET_MAIL_DESC_INFO_FAIL", new Action<TEvent>(this.reciveMailDesc));
    }
}

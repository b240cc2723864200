using data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Report screen for the report kinds without a screen of their own, built in code: a root
/// "CommonReportView" with "Text_Title", "Text_From", "Text_Date", "Text_Message" (the
/// message template with its #n# parameters filled), "SaveBtn", "DeleteBtn" and "CloseBtn".
/// Opening it marks the mail read; the view it replaces (pCloseView) goes once this one is up.
/// </summary>
public class CommonReportView : MonoBehaviour
{
    private MailVO m_pMailVO;
    private GameObject m_pCloseView;

    public static CommonReportView create()
    {
        GameObject pObject = new GameObject("CommonReportView");
        pObject.AddComponent<PreView>();
        pObject.AddComponent<DestroyWhenBackKey>();
        return pObject.AddComponent<CommonReportView>();
    }

    public void initView(MailVO pMailVO, MailDesc pMailDesc, GameObject pPreView, GameObject pCloseView)
    {
        m_pMailVO = pMailVO;
        m_pCloseView = pCloseView;
        GetComponent<PreView>().preView = pPreView;

        ViewBuildUtil.AddText(transform, "Text_Title", pMailVO.strTitle);
        ViewBuildUtil.AddText(transform, "Text_From", pMailVO.strFromName);
        ViewBuildUtil.AddText(transform, "Text_Date", pMailVO.strDate);
        ViewBuildUtil.AddText(transform, "Text_Message", MessageText(pMailVO));
        ViewBuildUtil.AddButton(transform, "SaveBtn", LM.getText("com@confirmed"), OnSaveBtnClick);
        ViewBuildUtil.AddButton(transform, "DeleteBtn", LM.getText("com@askToDelete"), OnDeleteBtnClick);
        ViewBuildUtil.AddButton(transform, "CloseBtn", LM.getText("com@OK"), OnCloseBtnClick);

        if (!pMailVO.bIsReaded)
        {
            MailService.GetInstance.ReadMail(pMailVO);
        }
    }

    /// <summary>
    /// A system mail's template text with #0#, #1#, ... replaced by the mail's parameters; a
    /// player's text as it is.
    /// </summary>
    private static string MessageText(MailVO pMailVO)
    {
        if (pMailVO.nUID_From != 0 || !MessageConfProxy.GetInstance.pDictionary.ContainsKey(pMailVO.nMessageID))
            return pMailVO.strMessage;
        string strText = pMailVO.pMessageVO.strInfo;
        for (int i = 0; i < pMailVO.pParamList.Count; i++)
        {
            strText = strText.Replace(LM.GetParam(i), pMailVO.pParamList[i]);
        }
        return strText;
    }

    void LateUpdate()
    {
        if (m_pCloseView != null)
        {
            Destroy(m_pCloseView, 0.085f);
            m_pCloseView = null;
        }
    }

    public void OnSaveBtnClick()
    {
        if (!m_pMailVO.bIsSaved)
        {
            MailService.GetInstance.SaveMail(m_pMailVO);
        }
    }

    public void OnDeleteBtnClick()
    {
        MailService.GetInstance.DeleteMail(m_pMailVO);
        GetComponent<PreView>().isBack = true;
        Destroy(gameObject);
    }

    public void OnCloseBtnClick()
    {
        GetComponent<PreView>().isBack = true;
        Destroy(gameObject);
    }
}

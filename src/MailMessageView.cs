/*
 * Shows one mail from another player in a prefab loaded from Resources, with paging through the
 * session's loaded mails, save, delete and reply. Create instantiates the prefab and InitView
 * stores the mail and raises the invalidate flag; Update turns that flag into a RefreshView on the
 * next frame, and a session change event raises it again. RefreshView marks an unread mail read,
 * enables the before/next buttons from the mail's index against the session load count, and fills
 * the texts, head icon and position list. A view passed as pCloseView is destroyed shortly after
 * this one's first LateUpdate, and paging to a mail this view cannot show hands off to
 * CreateMailViewHandle.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

public class MailMessageView : MonoBehaviour
{
	private GameObject m_pPositionPanel;

	private Button m_pBeforeButton;

	private Button m_pNextButton;

	private Button m_pSaveButton;

	private GameObject m_pCloseView;

	private Image m_pIconImage;

	private Image m_pSaveBtnImage;

	private MailVO m_pMailVO;

	private Text m_pDateText;

	private Text m_pMessageText;

	private Text m_pNameFrameText;

	private Text m_pNameText;

	private Text m_pTitleText;

	private SimpleVList m_pPositionSimpleVList;

	/// <summary>
	/// Raised by InitView and session changes and cleared by RefreshView, so several changes in one
	/// frame cause one redraw; until InitView runs it stays false and nothing is drawn.
	/// </summary>
	private bool m_bInvalidate;

	public Sprite CollectImage;

	public Sprite UnCollectImage;

	public MailMessageView()
	{
	}

	public static MailMessageView Create()
	{
		GameObject gameObject = Resources.Load<GameObject>("ui/mail/MailMessageView");
		GameObject gameObject1 = UnityEngine.Object.Instantiate(gameObject) as GameObject;
		return gameObject1.GetComponent<MailMessageView>();
	}

	public void InitView(MailVO pMailVO, GameObject pPreView = null, GameObject pCloseView = null)
	{
		m_pMailVO = pMailVO;
		// The prefab root must carry a PreView component; its preView is handed on when paging
		// opens another view.
		base.transform.GetComponent<PreView>().preView = pPreView;
		m_pCloseView = pCloseView;
		m_bInvalidate = true;
		// Removed again in OnDestroy.
		TInstanceWithEventDispatcher<MailSession>.GetInstance.AddEventListener("ON_SESSION_CHANGE", OnSessionChange);
	}
	
	private void OnSessionChange(TEvent pEvent)
	{
		m_bInvalidate = true;
	}

	private void Awake()
	{
		m_pBeforeButton = base.transform.Find("Panel_Top/Button_Befor").GetComponent<Button>();
		m_pDateText = base.transform.Find("Panel/Panel_Top/Text_Date").GetComponent<Text>();
		m_pIconImage = base.transform.Find("Panel/Mask/List/Panel_Message/Image").GetComponent<Image>();
		m_pMessageText = base.transform.Find("Panel/Mask/List/Panel_Message/Text_Message").GetComponent<Text>();
		m_pNameFrameText = base.transform.Find("Panel_Top/Text").GetComponent<Text>();
		m_pNameText = base.transform.Find("Panel/Mask/List/Panel_Message/Text_Name").GetComponent<Text>();
		m_pNextButton = base.transform.Find("Panel_Top/Button_Next").GetComponent<Button>();
		m_pPositionPanel = this.GetTGameObject("Panel/Mask/List/Panel_Position");
		m_pSaveBtnImage = base.transform.Find("Panel/Panel_Top/Button_Save").GetComponent<Image>();
		m_pSaveButton = base.transform.Find("Panel/Panel_Top/Button_Save").GetComponent<Button>();
		m_pTitleText = base.transform.Find("Panel/Panel_Top/Text_Title").GetComponent<Text>();
		m_pPositionSimpleVList = this.GetTUI<SimpleVList>("Panel/Mask/List/Panel_Position");
	}

	private void Update()
	{
		if (!m_bInvalidate)
		{
			return;
		}
		RefreshView();
	}

	private void LateUpdate()
	{
		if (m_pCloseView != null)
		{
			// The old view goes 0.085 seconds later rather than at once; clearing the field means
			// only one Destroy is scheduled.
			UnityEngine.Object.Destroy(m_pCloseView, 0.085f);
			m_pCloseView = null;
		}
	}

	private void RefreshView()
	{
		// Cleared before ReadMail, so if reading the mail leads to a session change event the flag
		// is raised again and the next frame redraws.
		m_bInvalidate = false;
		if (!m_pMailVO.bIsReaded)
		{
			TInstanceWithEventDispatcher<MailService>.GetInstance.ReadMail(m_pMailVO);
		}
		// Index 1 is the first mail: with nIndex 3 and nLoadCount 3, before is enabled and next
		// disabled.
		if (m_pMailVO.nIndex > 1)
		{
			m_pBeforeButton.interactable = true;
		}
		else
		{
			m_pBeforeButton.interactable = false;
		}
		if (m_pMailVO.nIndex < TInstanceWithEventDispatcher<MailSession>.GetInstance.nLoadCount)
		{
			m_pNextButton.interactable = true;
		}
		else
		{
			m_pNextButton.interactable = false;
		}
		if (m_pMailVO.bIsSaved)
		{
			m_pSaveBtnImage.sprite = CollectImage;
		}
		else
		{
			m_pSaveBtnImage.sprite = UnCollectImage;
		}
		m_pTitleText.text = m_pMailVO.strTitle;
		m_pMessageText.text = m_pMailVO.strMessage;
		m_pNameText.text = m_pMailVO.strFromName;
		m_pDateText.text = m_pMailVO.strDate;
		// Shows the position in the loaded list, e.g. "3/10".
		m_pNameFrameText.text = string.Concat(m_pMailVO.nIndex, "/", TInstanceWithEventDispatcher<MailSession>.GetInstance.nLoadCount);
		if (m_pMailVO.pUserSimpleInfo != null)
		{
			// The sprite is only replaced when user info exists, so otherwise the icon from the
			// prefab or a previously shown mail stays.
			m_pIconImage.sprite = TResources.loadSprite(string.Concat("icon/head/", m_pMailVO.pUserSimpleInfo.user_pic), "png");
		}
		// A null or empty mark list hides the panel; the list's old data provider is left in
		// place.
		if (m_pMailVO.pMapMarkVOList != null && m_pMailVO.pMapMarkVOList.Count > 0)
		{
			m_pPositionPanel.SetActive(true);
			m_pPositionSimpleVList.dataProvider = DataProviderUtil.getDataProvier(m_pMailVO.pMapMarkVOList);
		}
		else
		{
			m_pPositionPanel.SetActive(false);
		}
	}

	private void OnDestroy()
	{
		// Also drops the delete listener, which is only added once delete is pressed.
		TInstanceWithEventDispatcher<MailSession>.GetInstance.RemoveEventListener("ON_SESSION_CHANGE", OnSessionChange);
		TInstanceWithEventDispatcher<MailService>.GetInstance.RemoveEventListener("ON_DELETE_MAIL_SUCCESS", OnDeleteMailSuccess);
	}

	public void OnBackBtnClick()
	{
		ViewBuildUtil.CloseView(gameObject);
	}

	public void OnNextBtnClick()
	{
		if (m_pMailVO.nIndex < TInstanceWithEventDispatcher<MailSession>.GetInstance.nLoadCount)
		{
			// The session is asked for the neighbour by index; ChangeMailVO decides whether it can
			// be shown here.
			ChangeMailVO(TInstanceWithEventDispatcher<MailSession>.GetInstance.GetMailVOByIndex(m_pMailVO.nIndex + 1));
		}
	}

	public void OnBeforeBtnClick()
	{
		if (m_pMailVO.nIndex > 1)
		{
			ChangeMailVO(TInstanceWithEventDispatcher<MailSession>.GetInstance.GetMailVOByIndex(m_pMailVO.nIndex - 1));
		}
	}

	private void ChangeMailVO(MailVO pMailVO)
	{
		// Only non-type-3 mails from another player stay in this view; any other mail goes to
		// CreateMailViewHandle with this object as the view to close, so the new view destroys it
		// in its LateUpdate.
		if (pMailVO.nUID_From != 0 && pMailVO.nType != 3)
		{
			m_pMailVO = pMailVO;
			RefreshView();
		}
		else
		{
			CreateMailViewData createMailViewData = new CreateMailViewData();
			createMailViewData.pCloseView = gameObject;
			createMailViewData.pMailVO = pMailVO;
			createMailViewData.pPreView = transform.GetComponent<PreView>().preView;
			new CreateMailViewHandle().excute(createMailViewData);
		}
	}

	public void OnSaveBtnClick()
	{
		ButtonLoading.show(TInstanceWithEventDispatcher<MailService>.GetInstance.SaveMail(m_pMailVO), m_pSaveButton, null);
	}

	public void OnDeleteBtnClick()
	{
		// The listener is added before DeleteMail, so a reply raised during that call is still
		// caught; CloseView is called without waiting for the reply.
		TInstanceWithEventDispatcher<MailService>.GetInstance.AddEventListener("ON_DELETE_MAIL_SUCCESS", OnDeleteMailSuccess);
		TInstanceWithEventDispatcher<MailService>.GetInstance.DeleteMail(m_pMailVO);
		ViewBuildUtil.CloseView(gameObject);
	}
	
	private void OnDeleteMailSuccess(TEvent pEvent)
	{
		data.CmdRspDelMail obj = pEvent.data as data.CmdRspDelMail;
		// A reply matches when its type equals this mail's nType and its index list holds this
		// mail's nInstID; replies about other mails are ignored.
		if (obj.type == m_pMailVO.nType && obj.index.IndexOf(m_pMailVO.nInstID) != -1)
		{
			Destroy(gameObject);
		}
	}

	public void OnIgnoreBtnClick()
	{
		GameHint.show(LM.getText("功能未开放!"), null, 0f, true);
	}

	public void OnReplyBtnClick()
	{
		// Passes this object along with the mail to the reply view.
		SendMailView.Create().InitViewWithMessage(m_pMailVO, gameObject);
	}
}

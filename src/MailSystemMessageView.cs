/*
 * Shows one system mail in a prefab, with the same paging, save, delete and close-view flow as the
 * player mail view, but with a body built from a message template. Create instantiates the prefab;
 * InitView stores the mail and raises the invalidate flag, which Update turns into a RefreshView
 * on the next frame, and a session change event raises it again. RefreshView fills the sender,
 * date, title and counter texts, then replaces each marker in pMessageVO.strInfo with the matching
 * entry of pParamList. Paging to a mail this view cannot show hands off to CreateMailViewHandle,
 * which opens the right view and closes this one.
 */
using UnityEngine;
using UnityEngine.UI;

public class MailSystemMessageView : MonoBehaviour
{
	private Button m_pBeforeButton;

	private Button m_pNextButton;

	private Button m_pSaveButton;

	private GameObject m_pCloseView;

	private Image m_pSaveBtnImage;

	private MailVO m_pMailVO;

	private Text m_pDateText;

	private Text m_pFromText;

	private Text m_pMessageText;

	private Text m_pNameFrameText;

	private Text m_pTitleText;

	/// <summary>
	/// Raised by InitView and session changes and cleared by RefreshView, so several changes in one
	/// frame cause a single redraw.
	/// </summary>
	private bool m_bInvalidate;

	public Sprite CollectImage;

	public Sprite UnCollectImage;

	public MailSystemMessageView()
	{
	}

	public static MailSystemMessageView Create()
	{
		GameObject gameObject = Resources.Load<GameObject>("ui/mail/MailSystemMessageView");
		GameObject gameObject1 = UnityEngine.Object.Instantiate(gameObject) as GameObject;
		return gameObject1.GetComponent<MailSystemMessageView>();
	}

	private void Awake()
	{
		m_pBeforeButton = base.transform.Find("Panel_Top/Button_Befor").GetComponent<Button>();
		m_pDateText = base.transform.Find("Panel/Panel_Top/Text_Date").GetComponent<Text>();
		m_pFromText = base.transform.Find("Panel/Panel_Top/Text_From").GetComponent<Text>();
		m_pMessageText = base.transform.Find("Panel/Panel_Message/Text_Message").GetComponent<Text>();
		m_pNameFrameText = base.transform.Find("Panel_Top/Text").GetComponent<Text>();
		m_pNextButton = base.transform.Find("Panel_Top/Button_Next").GetComponent<Button>();
		m_pSaveBtnImage = base.transform.Find("Panel/Panel_Top/Button_Save").GetComponent<Image>();
		m_pSaveButton = base.transform.Find("Panel/Panel_Top/Button_Save").GetComponent<Button>();
		m_pTitleText = base.transform.Find("Panel/Panel_Top/Text_Title").GetComponent<Text>();
	}

	public void InitView(MailVO pMailVO, GameObject pPreView = null, GameObject pCloseView = null)
	{
		m_pMailVO = pMailVO;
		// The prefab root must carry a PreView component; its preView is handed on when paging
		// opens another view.
		base.transform.GetComponent<PreView>().preView = pPreView;
		m_pCloseView = pCloseView;
		m_bInvalidate = true;
		TInstanceWithEventDispatcher<MailSession>.GetInstance.AddEventListener("ON_SESSION_CHANGE", OnSessionChange);
	}
	
	private void OnSessionChange(TEvent pEvent)
	{
		m_bInvalidate = true;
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
			// The old view is removed 0.085 seconds later; clearing the field means only one
			// Destroy is scheduled.
			UnityEngine.Object.Destroy(m_pCloseView, 0.085f);
			m_pCloseView = null;
		}
	}

	private void RefreshView()
	{
		// Cleared before ReadMail, so a session change caused by reading raises the flag again and
		// the next frame redraws.
		m_bInvalidate = false;
		if (!m_pMailVO.bIsReaded)
		{
			TInstanceWithEventDispatcher<MailService>.GetInstance.ReadMail(m_pMailVO);
		}
		// Index 1 is the first mail, so the before button is disabled there and next is disabled
		// at nLoadCount.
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
		m_pFromText.text = m_pMailVO.strFromName;
		m_pDateText.text = m_pMailVO.strDate;
		m_pTitleText.text = m_pMailVO.strTitle;
		m_pNameFrameText.text = string.Concat(m_pMailVO.nIndex, "/", TInstanceWithEventDispatcher<MailSession>.GetInstance.nLoadCount);
		// Example: with a marker at position 5 followed by '1', pParamList[1] replaces
		// LM.GetParam(1).Length characters from position 5, and the search goes on after the
		// inserted value.
		string item = m_pMailVO.pMessageVO.strInfo;
		int markerIndex = item.IndexOf(LM.WellNumber);
		while (markerIndex != -1)
		{
			// Only the one character after the marker is read, so indexes 0 to 9 are possible; a
			// non-digit there makes int.Parse throw.
			int paramIndex = int.Parse(System.Text.Encoding.ASCII.GetString(new byte[] { (byte)item[markerIndex + 1] }));
			// An index past the end of pParamList ends the loop, leaving this marker and all later
			// ones as they are.
			if (m_pMailVO.pParamList.Count - 1 < paramIndex)
			{
				break;
			}
			// Fills this placeholder only, and the search resumes after the inserted value so
			// that markers inside a value are left as they are.
			string strValue = m_pMailVO.pParamList[paramIndex] ?? string.Empty;
			// The cut length comes from LM.GetParam(paramIndex), so that many characters are
			// removed starting at the marker; a null list entry inserts nothing.
			item = item.Substring(0, markerIndex) + strValue + item.Substring(markerIndex + LM.GetParam(paramIndex).Length);
			markerIndex = item.IndexOf(LM.WellNumber, markerIndex + strValue.Length);
		}
		m_pMessageText.text = item;
	}

	private void OnDestroy()
	{
		TInstanceWithEventDispatcher<MailSession>.GetInstance.RemoveEventListener("ON_SESSION_CHANGE", OnSessionChange);
		// Also drops the delete listener, which is only added once delete is pressed.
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
		// A system mail whose own nType is not 3 stays here; any other mail goes to
		// CreateMailViewHandle with this object as the view to close, which picks the view from
		// pMessageVO.nType and may build a new copy of this view.
		if (pMailVO.nUID_From == 0 && pMailVO.nType != 3)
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
		// The listener is added before DeleteMail so a reply raised during that call is still
		// caught; CloseView does not wait for the reply.
		TInstanceWithEventDispatcher<MailService>.GetInstance.AddEventListener("ON_DELETE_MAIL_SUCCESS", OnDeleteMailSuccess);
		TInstanceWithEventDispatcher<MailService>.GetInstance.DeleteMail(m_pMailVO);
		ViewBuildUtil.CloseView(gameObject);
	}

	private void OnDeleteMailSuccess(TEvent pEvent)
	{
		data.CmdRspDelMail obj = pEvent.data as data.CmdRspDelMail;
		// Only a reply whose type and index list match this mail destroys the object.
		if (obj.type == m_pMailVO.nType && obj.index.IndexOf(m_pMailVO.nInstID) != -1)
		{
			Destroy(gameObject);
		}
	}
}

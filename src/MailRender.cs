/*
 * Shows one mail as a list row. Awake finds the child widgets by name and subscribes to the
 * session's selection-change event. refreshView maps the MailVO in data onto sprites, shortened
 * texts and the toggle. Clicks on the row open a mail view, toggle changes go to the session's
 * selection, and the star button asks the service to save the mail.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class MailRender : ARender
{
	public UnityEngine.Sprite UnReadSprite;

	public UnityEngine.Sprite ReadedSprite;

	public UnityEngine.Sprite CollectSprite;

	public UnityEngine.Sprite UnCollectSprite;

	private Button m_pStartButton;

	private Image m_pBGImage;

	private Image m_pStartBtnImage;

	private Text m_pDateText;

	private Text m_pDescText;

	private Text m_pFromText;

	private Text m_pTitleText;

	private Toggle m_pToggle;

	/// <summary>
	/// refreshView sets this before it changes the toggle itself, so the next OnToggleChanged call
	/// is swallowed instead of selecting the mail again.
	/// </summary>
	private bool m_bNotSendToggleEvent;

	private void Awake()
	{
		this.m_pBGImage = ((Component)base.transform).GetComponent<Image>();
		this.m_pDateText = this.GetTText("Text_Date");
		this.m_pDescText = this.GetTText("Text_Desc");
		this.m_pFromText = this.GetTText("Text_Form");
		this.m_pStartBtnImage = this.GetTImage("Button_Star");
		this.m_pStartButton = this.GetTButton("Button_Star");
		this.m_pTitleText = this.GetTText("Text_Title");
		this.m_pToggle = this.GetTUI<Toggle>("Toggle");
		// Each row redraws when the session's selection changes; OnDestroy removes this listener.
		MailSession.GetInstance.AddEventListener("ON_SELECT_CHANGE", new Action<TEvent>(this.NeedRefreshView));
	}

	protected override void onSetData()
	{
		this.refreshView();
		this._needRefreshView = false;
	}

	private void OnDestroy()
	{
		MailSession.GetInstance.RemoveEventListener("ON_SELECT_CHANGE", new Action<TEvent>(this.NeedRefreshView));
	}

	private void NeedRefreshView(TEvent pEvent)
	{
		this.refreshView();
	}

	protected override void refreshView()
	{
		MailVO mailVO = this.data as MailVO;
		if (mailVO.bIsReaded)
		{
			this.m_pBGImage.sprite = this.ReadedSprite;
		}
		else
		{
			this.m_pBGImage.sprite = this.UnReadSprite;
		}
		if (mailVO.bIsSaved)
		{
			this.m_pStartBtnImage.sprite = this.CollectSprite;
		}
		else
		{
			this.m_pStartBtnImage.sprite = this.UnCollectSprite;
		}
		this.m_pDateText.text = mailVO.strDate;
		this.m_pDescText.text = mailVO.strMessage;
		// Text of 20 or more characters keeps its first 20 and gains "...", so a 25-character
		// description shows as 23 characters; a text of exactly 20 also gets the ellipsis.
		if (this.m_pDescText.text.Length >= 20)
		{
			this.m_pDescText.text = this.m_pDescText.text.Substring(0, 20);
			this.m_pDescText.text += "...";
		}
		this.m_pFromText.text = mailVO.strFromName;
		if (this.m_pFromText.text.Length >= 20)
		{
			this.m_pFromText.text = this.m_pFromText.text.Substring(0, 20);
			this.m_pFromText.text += "...";
		}
		this.m_pTitleText.text = mailVO.strTitle;
		// Only type 2 mails recolor the sender from the message config; for other types, or when
		// no config entry exists, the color stays as it was.
		if (mailVO.nType == 2)
		{
			MessageVO messageVO = MessageConfProxy.GetInstance.GetMessageVOByID(mailVO.nMessageID);
			if (messageVO != null)
			{
				this.m_pFromText.color = new Color(messageVO.colorR, messageVO.colorG, messageVO.colorB);
			}
		}
		if (this.m_pTitleText.text.Length >= 20)
		{
			this.m_pTitleText.text = this.m_pTitleText.text.Substring(0, 20);
			this.m_pTitleText.text += "...";
		}
		bool bIsSelected = MailSession.GetInstance.IsSelected(mailVO);
		// The flag is set only on a real change, because assigning the same isOn value raises no
		// change event that would clear it.
		if (this.m_pToggle.isOn != bIsSelected)
		{
			this.m_bNotSendToggleEvent = true;
			this.m_pToggle.isOn = bIsSelected;
		}
	}

	public override void onClickRender()
	{
		CreateMailViewData createMailViewData = new CreateMailViewData();
		createMailViewData.pMailVO = (this.data as MailVO);
		createMailViewData.pPreView = base.transform.root.gameObject;
		new CreateMailViewHandle().excute(createMailViewData);
	}

	public void OnToggleChanged()
	{
		if (this.m_bNotSendToggleEvent)
		{
			this.m_bNotSendToggleEvent = false;
		}
		else
		{
			MailSession.GetInstance.SelectMail(this.data as MailVO);
		}
	}

	public void OnSaveBtnClick()
	{
		MailVO mailVO = this.data as MailVO;
		// An already saved mail is ignored; otherwise the SaveMail request is passed to
		// ButtonLoading.show together with the star button.
		if (mailVO.bIsSaved)
		{
			return;
		}
		MailService instance = MailService.GetInstance;
		ButtonLoading.show(instance.SaveMail(this.data as MailVO), this.m_pStartButton, null);
	}
}

/*
 * Renders one alliance message and lets the player switch it between the original text and a
 * translation. A message from an alliance shows the slogan icon and name, and one from a player
 * shows their head icon and name. When translation is enabled, refreshView resets the translation
 * state and calls SwitchLanguage. That call requests a translation, and when the result arrives it
 * calls SwitchLanguage again to show the translated text. Later button presses toggle between the
 * two texts.
 */
using Assets.Scripts.translate.service;
using data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 联盟留言界面Render
/// </summary>
public class AllianceReviewViewRender : ARender
{
	public Sprite TranslateSprite;
	public Sprite UnTranslateSprite;

	private Image m_pIcon;
	private Text m_pDescText;
	private Text m_pNameText;
	private Text m_pTimeText;
	private Button m_pTranslateButton;

	private TranslateVO m_pTranslateVO;
	private bool m_bIsTranslated;

	private void Awake()
	{
		m_pDescText = transform.Find("Text_Desc").GetComponent<Text>();
		m_pIcon = transform.Find("Image").GetComponent<Image>();
		m_pNameText = transform.Find("Text_Name").GetComponent<Text>(); 
		m_pTimeText = transform.Find("Text_Time").GetComponent<Text>();
		m_pTranslateButton = this.GetTButton("Button");
	}

	/// <summary>
	/// 刷新界面
	/// </summary>
	protected override void refreshView()
	{
		UnionSpeakInfo _data = data as UnionSpeakInfo;
		if(_data != null)
		{
			Sprite _sprite = null;
			string _name = string.Empty;
			// A nonzero union_id marks a message from an alliance; zero means it came from a
			// player.
			if(_data.union_id != 0)
			{
				_sprite = TResources.loadSprite("icon/alliance/slogan/" + _data.union_pic, "png");
				if(string.IsNullOrEmpty(_data.union_nick))
				{
					_name = _data.union_name;
				}
				else
				{
					// For example, the nick ABC and the name Knights give "(ABC)Knights".
					_name = "(" + _data.union_nick + ")" + _data.union_name;
				}
			}
			else
			{
				_sprite = TResources.loadSprite("icon/head/" + _data.user_pic, "png");
				_name = _data.user_name;
			}
			// The fixed text is written back into the shared message object, not just into this
			// label.
			_data.desc = LM.fixArab(_data.desc);
			// Clearing the translation here makes a reused renderer request a new translation for
			// its new data.
			m_bIsTranslated = false;
			m_pTranslateVO = null;
			m_pDescText.text = _data.desc;
			m_pIcon.sprite = _sprite;
			m_pNameText.text = _name;
			m_pTimeText.text = TimeUtil.GetTimeFromNowString(_data.speak_time);
			if (LocalizationConfProxy.GetInstance.IsTranslateEnable)
			{
				m_pTranslateButton.GetComponent<Image>().sprite = UnTranslateSprite;
				SwitchLanguage();
			}
			else
			{
				m_pTranslateButton.gameObject.SetActive(false);
			}
		}
		else
		{
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// 切换语言
	/// </summary>
	public void SwitchLanguage()
	{
		if (m_pTranslateVO != null)
		{
			// When the source and target language codes match, there is nothing to translate, so
			// the button is hidden.
			if (m_pTranslateVO.strToCode.Equals(m_pTranslateVO.strFromCode))
			{
				m_pTranslateButton.gameObject.SetActive(false);
				return;
			}
			m_pTranslateButton.gameObject.SetActive(true);
			// The first call after the translation arrives finds m_bIsTranslated false, so it
			// shows the translated text.
			if (!m_bIsTranslated)
			{
				m_pTranslateButton.GetComponent<Image>().sprite = TranslateSprite;
				m_pDescText.text = m_pTranslateVO.strTranslation;
				m_bIsTranslated = true;
			}
			else
			{
				m_pTranslateButton.GetComponent<Image>().sprite = UnTranslateSprite;
				m_pDescText.text = m_pTranslateVO.strText;
				m_bIsTranslated = false;
			}
		}
		else
		{
			AllianceReviewTranslateParam _param = new AllianceReviewTranslateParam();
			_param.pUnionSpeakInfo = data as UnionSpeakInfo;
			_param.nTargetAllianceID = AllianceReviewView.AllianceID;
			TInstanceWithEventDispatcher<TranslateService>.GetInstance.Translate(_param, 
				(TranslateVO pParam) => {
					// Ignores the result if this renderer now shows a different message, or if a
					// translation is already stored.
					if (data != _param.pUnionSpeakInfo || m_pTranslateVO != null) return;
					m_pTranslateVO = pParam; SwitchLanguage(); });
		}
	}

	/// <summary>
	/// 点击Item后打开联盟/玩家详情界面
	/// </summary>
	public override void onClickRender()
	{
		UnionSpeakInfo _data = data as UnionSpeakInfo;
		if (_data != null)
		{
			// Opens the alliance details for an alliance message, or the player details otherwise.
			if (_data.union_id != 0)
			{
				ALDetailsView.create().initView(_data.union_id, transform.root.gameObject);
			}
			else
			{
				PlayerDetailsView.create().initView(_data.user_id, -1, transform.root.gameObject);
			}
		}
	}
}

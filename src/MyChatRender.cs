/*
 * Renders one chat message. It places the avatar on the left or right depending on whether the
 * message is the current user's own. It fills in the text, VIP icon, guild-prefixed name, relative
 * time and avatar, then fades the row in. With translation enabled, each refresh drops the
 * previous translation and requests a new one. When the translation arrives, SwitchLanguage shows
 * it. Later calls toggle between the original and the translated text, and the button sprite
 * changes with them. A click opens the shared option view with this message.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Assets.Scripts.translate.service;


public class MyChatRender : ARender
{
    public Sprite TranslateSprite;
    public Sprite UnTranslateSprite;

    /// <summary>
    /// Starts at alpha 0 and is faded in by setAlpha after each refresh.
    /// </summary>
    CanvasGroup _canvas;
    private Text _txt;
    private TranslateVO m_pTranslateVO;
    private Button m_pButton;
    /// <summary>
    /// True while _txt shows the translation rather than the original text.
    /// </summary>
    private bool m_bIsTranslated = false;

    void Start()
    {
        _canvas = GetComponent<CanvasGroup>();
        _canvas.alpha = 0;
        _txt = this.GetTText("txt/wordTxt");
		m_pButton = this.GetTButton ("txt/Button");
    }

    protected override void refreshView()
    {
		if (LoginService.Instance.loginInfo == null) {
						return;
				}
        chat.ChatInfo info = data as chat.ChatInfo;
        if (info == null)
            return;

        // The message counts as the user's own when its sender id matches the logged-in user id.
        this.setIsMyChat(info.user == LoginService.Instance.userID);

		// The fixed text is written back into the ChatInfo itself, not only into the label.
		info.word = LM.fixArab (info.word);
        _txt.text = info.word;

        // The translation state is reset on every refresh, so a reused render never shows the
        // previous message's translation.
        m_bIsTranslated = false;
        m_pTranslateVO = null;

        if (LocalizationConfProxy.GetInstance.IsTranslateEnable)
        {
            m_pButton.GetComponent<Image>().sprite = UnTranslateSprite;
            // m_pTranslateVO is null at this point, so this call only sends a translation request.
            SwitchLanguage();
        }

        else
            m_pButton.gameObject.SetActive (false);

        this.GetTImage("txt/nameInfo/vipIcon").gameObject.SetActive(info.vip != 0);
        this.GetTImage("txt/nameInfo/vipIcon").sprite = TResources.loadSprite("icon/vipTiny/" + info.vip, "png");

        // A non-empty guild nickname is shown in parentheses before the user name.
        this.GetTText("txt/nameInfo/nameTxt").text = info.union_nick_name != string.Empty ? "(" + info.union_nick_name + ")" + info.uer_name : info.uer_name;

        // The message age is passed in seconds, taken as the server time minus the message
        // timestamp.
        this.GetTText("txt/timeTxt").text = this.getTimeStr(LoginService.Instance.serverTime - (int)info.char_time);

        this.GetTImage("icon/Image").sprite = TResources.loadSprite("icon/head/"+info.user_pic, "png"); 

        _canvas.alpha = 0;
        // Any fade still running from an earlier refresh is stopped, so two fades never drive the
        // alpha at once.
        if(_cor != null) StopCoroutine(_cor);
        _cor = StartCoroutine(setAlpha());
    }

    void OnEnable()
    {
        // _canvas is only assigned in Start, so this can run before it exists.
        if(_canvas != null)
            _canvas.alpha = 0;
    }

    public void SwitchLanguage()
    {
        if (null != m_pTranslateVO)
        {
            // The button is hidden when the source and target languages match, because there is
            // nothing to toggle.
            if (m_pTranslateVO.strToCode.Equals (m_pTranslateVO.strFromCode))
            {
                m_pButton.gameObject.SetActive (false);
                return;
            }
            m_pButton.gameObject.SetActive (true);
            if (!m_bIsTranslated)
            {
                m_pButton.GetComponent<Image> ().sprite = TranslateSprite;
                _txt.text = m_pTranslateVO.strTranslation;

                m_bIsTranslated = true;
            }

            else
            {
                m_pButton.GetComponent<Image> ().sprite = UnTranslateSprite;
                _txt.text = m_pTranslateVO.strText;

                m_bIsTranslated = false;
            }
        } else
        {
            chat.ChatInfo pRequested = data as chat.ChatInfo;
            TranslateService.GetInstance.Translate(pRequested, (TranslateVO pVO) => {
                // The reply is dropped if the render now holds different data or already has a
                // translation. The nested SwitchLanguage call then shows the translated text.
                if (data != pRequested || null != m_pTranslateVO) return;
                m_pTranslateVO = pVO;
                SwitchLanguage(); }, null);
        }

    }

    /// <summary>
    /// Picks the largest unit whose count is above 1, taking a month as 30 days. For example, 45
    /// days gives 1 month, which is not above 1, so it returns 6 weeks. Likewise 90 seconds returns
    /// 90 seconds.
    /// </summary>
    private string getTimeStr(int time)
    {
        int months = (int)(time * 1.0f / 60 / 60 / 24 / 30);
        if(months > 1)
            return LM.getText("com@preMonth:",months);
        
        int weeks = (int)(time * 1.0f / 60 / 60 / 24 / 7);
        if(weeks > 1)
            return LM.getText("com@preWeek:",weeks);
        
        int days = (int)(time * 1.0f / 60 / 60 / 24);
        if(days > 1)
            return LM.getText("com@preDay:",days);
        
        int hours = (int)(time * 1.0f / 60 / 60);
        if(hours > 1)
            return LM.getText("com@preHour:",hours);
        
        int minutes = (int)(time * 1.0f / 60);
        if(minutes > 1)
            return LM.getText("com@preMinutes:",minutes);
        
        // Zero, negative or one-second ages are shown as one second.
        if(time <= 1)
            time = 1;
        
        return LM.getText("com@preSeconds:",time);
    }

    IEnumerator setAlpha()
    {
        // Yielding a value that is not a YieldInstruction waits one frame in Unity, not 0.1
        // seconds.
        yield return 0.1f;
        while(_canvas.alpha < 1)
        {
            // Each frame, alpha moves a share of the remaining distance to 1, so the fade slows as
            // it nears full opacity.
            _canvas.alpha = Mathf.Lerp(_canvas.alpha,1f,Time.deltaTime * 3);
            yield return null;
        }
    }

    void setIsMyChat(bool value)
    {
        if (value)
        {
            // Own messages move the avatar to the end of the sibling order, and others move it to
            // the start.
            this.transform.Find("icon").SetAsLastSibling();
        }else{
            this.transform.Find("icon").SetAsFirstSibling();
        }
        this.transform.Find("txt/bg1").gameObject.SetActive(value);
        this.transform.Find("txt/bg2").gameObject.SetActive(!value);
    }

    string getText()
    {
        return _txt.text;
    }

    public override void onClickRender()
    {
        chat.ChatInfo info = data as chat.ChatInfo;
        // Messages with a user id of 0 do not open the option view.
        if(info == null || info.user == 0)return;

        this.transform.root.Find("ChatRenderOptionView").gameObject.SetActive(true);
        ChatRenderOptionView view = this.transform.root.Find("ChatRenderOptionView").gameObject.GetComponent<ChatRenderOptionView>() as ChatRenderOptionView;
        view.data = data as chat.ChatInfo;
    }

    private Coroutine _cor;
}

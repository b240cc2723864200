using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Chat options panel (scene child of the chat screen), kept alive and only hidden: the back key
/// (HideWhenBackKey) and "CloseBtn" call hide(). "TranslateBtn" switches chat translation on or
/// off; its "Text" shows the present state.
/// </summary>
public class ChatOptionView : MonoBehaviour
{
    private Text m_pTranslateText;

    void Awake()
    {
        m_pTranslateText = GetOrCreateButton("TranslateBtn", OnTranslateBtnClick);
        GetOrCreateButton("CloseBtn", hide).text = LM.getText("com@OK");
        TranslateService.GetInstance.AddEventListener("ON_TRANSLATE_SETTING_CHANGE", OnSettingChange);
        OnSettingChange(null);
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void OnTranslateBtnClick()
    {
        TranslateService.GetInstance.ChangeTranslateStatus(LocalizationConfProxy.GetInstance.IsTranslateEnable ? 0 : 1);
    }

    private void OnSettingChange(TEvent e)
    {
        m_pTranslateText.text = LM.getText(LocalizationConfProxy.GetInstance.IsTranslateEnable ? "com@yes" : "com@no");
    }

    void OnDestroy()
    {
        if (TranslateService.HasInstance)
        {
            TranslateService.GetInstance.RemoveEventListener("ON_TRANSLATE_SETTING_CHANGE", OnSettingChange);
        }
    }

    /// <summary>
    /// The child button strName (made when the screen has none) with the click handler; returns
    /// its label.
    /// </summary>
    private Text GetOrCreateButton(string strName, UnityEngine.Events.UnityAction pOnClick)
    {
        return ViewBuildUtil.AddButton(transform, strName, null, pOnClick).transform.Find("Text").GetComponent<Text>();
    }
}

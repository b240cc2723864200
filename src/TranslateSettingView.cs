/*
 * Settings screen for translation, with a target language label and an on/off slider. Create
 * instantiates the prefab from Resources, and InitView records the previous screen and marks the
 * view dirty. Changes announced by the translate service also mark it dirty, and Update redraws
 * the label and the slider on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateSettingView : MonoBehaviour
{
    private Text m_pTargetText;
    private Slider m_pSlider;

    private bool m_bInvalidate = false;

    public static TranslateSettingView Create()
    {
        GameObject pPrefab = Resources.Load<GameObject>("ui/setting/translate/TranslateSettingView");
        GameObject pObject = Instantiate(pPrefab) as GameObject;
        TranslateSettingView pView = pObject.GetComponent<TranslateSettingView>();

        return pView;
    }

    public void InitView(GameObject pPreView = null)
    {
        transform.GetComponent<PreView>().preView = pPreView;
        m_bInvalidate = true;
    }

    void Awake()
    {
        m_pTargetText = this.GetTText("Panel/Panel_1/Text_Target");
        m_pSlider = this.GetTSlider("Panel/Render/Slider");

        TranslateService.GetInstance.AddEventListener("ON_TRANSLATE_SETTING_CHANGE", NeedRefreshView);
    }

    void NeedRefreshView(TEvent pTEvent)
    {
        m_bInvalidate = true;
    }

    void Update()
    {
        if (m_bInvalidate)
        {
            RefreshView();
        }
    }

    void RefreshView()
    {
        m_bInvalidate = false;
        m_pTargetText.text = LocalizationConfProxy.GetInstance.GetCurrentLocalizationVO().strDesc;
        // The slider works as a switch, with 1 when translation is enabled and 0 when it is not.
        m_pSlider.value = LocalizationConfProxy.GetInstance.IsTranslateEnable ? 1f : 0;
    }

    public void OnSettingChange()
    {
        // The slider value is truncated to an int before it is sent, so a value of 0.9 sends 0.
        TranslateService.GetInstance.ChangeTranslateStatus((int)m_pSlider.value);
    }

    public void OnChooseLanguageBtnClick()
    {
        ChooseTranslateView pView = ChooseTranslateView.Create() as ChooseTranslateView;

        pView.InitView(gameObject);
    }

    void OnDestroy()
    {
        TranslateService.GetInstance.RemoveEventListener("ON_TRANSLATE_SETTING_CHANGE", NeedRefreshView);
    }
}

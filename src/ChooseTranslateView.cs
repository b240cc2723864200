using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Choice of the language chat is translated into, built in code: a root "ChooseTranslateView"
/// with one "Lang_&lt;code&gt;" button per listed language (its "Text" the language name, the
/// present target not clickable) and a "CloseBtn". Choosing one sets the translation target and
/// goes back to the settings screen.
/// </summary>
public class ChooseTranslateView : MonoBehaviour
{
    public static ChooseTranslateView Create()
    {
        GameObject pObject = new GameObject("ChooseTranslateView");
        pObject.AddComponent<PreView>();
        pObject.AddComponent<DestroyWhenBackKey>();
        return pObject.AddComponent<ChooseTranslateView>();
    }

    public void InitView(GameObject pPreView)
    {
        GetComponent<PreView>().preView = pPreView;

        string strCurrent = LocalizationConfProxy.GetInstance.GetCurrentTranslateCode();
        List<LocalizationVO> pList = LocalizationConfProxy.GetInstance.GetALLLocalizationVO();
        foreach (LocalizationVO pVO in pList)
        {
            string strCode = pVO.strTranslateCode;
            Button pButton = ViewBuildUtil.AddButton(transform, "Lang_" + strCode, pVO.strDesc, () => OnChoose(strCode));
            pButton.interactable = strCode != strCurrent;
        }
        ViewBuildUtil.AddButton(transform, "CloseBtn", LM.getText("com@cancelLabel"), OnCloseBtnClick);
    }

    private void OnChoose(string strCode)
    {
        TranslateService.GetInstance.ChangeTranslateTarget(strCode);
        OnCloseBtnClick();
    }

    public void OnCloseBtnClick()
    {
        GetComponent<PreView>().isBack = true;
        Destroy(gameObject);
    }
}

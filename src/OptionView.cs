using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Game options, built in code: the interface language. A root "OptionView" with one
/// "Lang_&lt;code&gt;" button per language of LM.LANG_ARR (the present one not clickable) and a
/// "CloseBtn". A choice is kept in PlayerPrefs "LANG" (InitLang reads it at the next start) and
/// takes effect for the texts drawn from then on.
/// </summary>
public class OptionView : MonoBehaviour
{
    public static OptionView create()
    {
        GameObject pObject = new GameObject("OptionView");
        pObject.AddComponent<PreView>();
        pObject.AddComponent<DestroyWhenBackKey>();
        return pObject.AddComponent<OptionView>();
    }

    void Awake()
    {
        for (int i = 1; i < LM.LANG_ARR.Length; i++)
        {
            int nLang = i;
            Button pButton = ViewBuildUtil.AddButton(transform, "Lang_" + LM.getLangNameByID(i), LM.getText("OptionView@Text_" + LM.getLangNameByID(i)), () => OnLangClick(nLang));
            pButton.interactable = i != LM.CURRENT_LANG;
        }
        ViewBuildUtil.AddButton(transform, "CloseBtn", LM.getText("com@OK"), OnCloseBtnClick);
    }

    private void OnLangClick(int nLang)
    {
        LM.CURRENT_LANG = nLang;
        LMForConf.reset();
        PlayerPrefs.SetInt("LANG", nLang);
        PlayerPrefs.Save();
        for (int i = 1; i < LM.LANG_ARR.Length; i++)
        {
            transform.Find("Lang_" + LM.getLangNameByID(i)).GetComponent<Button>().interactable = i != nLang;
        }
    }

    public void OnCloseBtnClick()
    {
        GetComponent<PreView>().isBack = true;
        Destroy(gameObject);
    }
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Game options, built in code: the interface language. A root "OptionView" with one
/// "Lang_&lt;code&gt;" button per language of LM.LANG_ARR (the kept one not clickable) and a
/// "CloseBtn". A choice is kept in PlayerPrefs "LANG": InitLang reads it at the next start, where every
/// text follows it, and the running texts stay in one language. The buttons show the kept choice.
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
        int nKept = PlayerPrefs.GetInt("LANG", LM.CURRENT_LANG);
        for (int i = 1; i < LM.LANG_ARR.Length; i++)
        {
            int nLang = i;
            Button pButton = ViewBuildUtil.AddButton(transform, "Lang_" + LM.getLangNameByID(i), LM.getText("OptionView@Text_" + LM.getLangNameByID(i)), () => OnLangClick(nLang));
            pButton.interactable = i != nKept;
        }
        ViewBuildUtil.AddButton(transform, "CloseBtn", LM.getText("com@OK"), OnCloseBtnClick);
    }

    private void OnLangClick(int nLang)
    {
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

/*
 * Chooses the UI language in Awake. If no translation target code is stored, it first saves one
 * derived from the device language. It then restores a saved LANG index, or maps the device
 * language to an index and saves it. The TextAsset fields are not read in this class.
 */
using UnityEngine;

public class InitLang : MonoBehaviour {
    public TextAsset langXML_en;
    public TextAsset langXML_zh;
    public TextAsset langXML_ar;
    public TextAsset langXML_th;
    public TextAsset langXML_vi;
    public TextAsset langXML_lid;

    void Awake()
    {
		// 还没自定义语言
		if (!PlayerPrefs.HasKey ("Translate_Target_Code")) {
			SystemLanguage systemLanguages = Application.systemLanguage;
			PlayerPrefs.SetString ("Translate_Target_Code", LocalizationConfProxy.GetInstance.GetTranslateCodeBySystemLanguage (systemLanguages.ToString ()));
		}
        
        if (PlayerPrefs.HasKey("LANG"))
        {
            LM.CURRENT_LANG = PlayerPrefs.GetInt("LANG");
            // A saved index always wins, so a player's later switch survives restarts, and the
            // forceEnglish rule below is not applied again.
            return;
        }

		SystemLanguage systemLanguage = Application.systemLanguage;
		if (systemLanguage == SystemLanguage.Chinese) {
			LM.CURRENT_LANG = 2;
		} else if (systemLanguage == SystemLanguage.Arabic) {
			LM.CURRENT_LANG = 3;
		} else if (systemLanguage == SystemLanguage.Thai) {
			LM.CURRENT_LANG = 4;
		} else if (systemLanguage == SystemLanguage.Vietnamese) {
			LM.CURRENT_LANG = 5;
		} else if (systemLanguage == SystemLanguage.Indonesian) {
			LM.CURRENT_LANG = 6;
		} else if (systemLanguage == SystemLanguage.Russian) {
			LM.CURRENT_LANG = 7;
		} else {
			// Any language not listed above, for example Japanese or French, falls through to
			// index 1.
			LM.CURRENT_LANG = 1;
		}

		if (GameConfig.forceEnglish && LM.CURRENT_LANG == 3) {
			LM.CURRENT_LANG = 1;
		}

		PlayerPrefs.SetInt("LANG", LM.CURRENT_LANG);  // 第一次缺省才设置，这样玩家可以自行切换
    }
}

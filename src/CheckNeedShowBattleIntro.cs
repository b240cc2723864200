/*
 * On start, shows the full map introduction to a logged-in player of level 5 or below, then stores
 * a PlayerPrefs key so later starts on this device skip it.
 */
using UnityEngine;

public class CheckNeedShowBattleIntro : MonoBehaviour {

	void Start () {

		if(LoginService.hasInstance && LoginService.Instance.loginInfo != null && LoginService.Instance.loginInfo.home_user_data.base_info.level <= 5 && !PlayerPrefs.HasKey("shownBattleIntro"))
		{

			MapIntroductionView.create().initview(MapIntroductionType.ALL);
			PlayerPrefs.SetInt("shownBattleIntro", 1);

		}
	
	}

}

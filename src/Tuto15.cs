/*
 * Guides the player to the image button at the top of the base quest view, but only after the
 * login data lists missiondID as completed; the step ends once that ID appears in the got-mission
 * list.
 */
using UnityEngine;

public class Tuto15:ATuto {

	int missiondID = 2;   // 首城攻打每日任务ID

    public Tuto15():base() {
    }

    protected override UnityEngine.GameObject getHighLightObject() {

				// Each missing level of login data returns no highlight target, so the guide waits
				// instead of proceeding.
				if (LoginService.Instance.loginInfo == null)
						return null;

				if (LoginService.Instance.loginInfo.home_user_data.mission_info == null)
						return null;

				// 服务器没有标记任何完成的任务的情况下，不触发引导
				if (LoginService.Instance.loginInfo.home_user_data.mission_info.base_complete_mission == null)
						return null;
					
				// 任务是否完成
				if (LoginService.Instance.loginInfo.home_user_data.mission_info.base_complete_mission.IndexOf(missiondID) == -1)
						return null;

				var baseQuestView = GameObject.Find ("BaseQuestView(Clone)/Mask/List/Panel_Top/Panel/Button/Image");

				// A button that exists but is inactive is not offered as a target.
				if (baseQuestView != null && baseQuestView.activeSelf) {
						return baseQuestView;
				}

				return null;
    }

    public override bool isComplete() {
				if (LoginService.Instance.loginInfo.home_user_data.mission_info.base_got_mission.IndexOf (missiondID) != -1) {
						return true;
				}
       
				return false;
    }
}

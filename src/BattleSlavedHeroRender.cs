/*
 * Renders one list row from a UserSimpleInfo with the hero name and the owner's name. When the
 * owner has a nonzero union_id, it requests that union's simple info, and the reply puts the union
 * nick in parentheses in front of the owner name. Start draws once and clears _needRefreshView.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using data;

public class BattleSlavedHeroRender : ARender {
	void Start() {
		refreshView();
		_needRefreshView = false;
	}

	protected override void refreshView() {
		data.UserSimpleInfo info = this.data as data.UserSimpleInfo;
		if (info != null) {
			GetTText("nameTxt").text = info.hero_name;
			GetTText("ownTxt").text = info.name;

			if (info.union_id != 0) {
				AllianceCreateAndJoinService.instance.addEventListener("ON_GET_ALLIANCE_SIMPLE_INFO", onGetUnionNick);
				AllianceCreateAndJoinService.instance.reqAllianceSimpleInfo(new List<int>{info.union_id});
			}
		}
	}

	private void onGetUnionNick(TEvent e) {
		data.UserSimpleInfo info = this.data as data.UserSimpleInfo;
		List<data.UnionSimpleInfo> unions = e.data as List<data.UnionSimpleInfo>;
		// The reply is used only if its first union is this row's union, since every row listens
		// to the same event.
		if (info != null && unions.Count > 0 && unions[0].union_id == info.union_id) {
			GetTText("ownTxt").text = "(" + unions[0].union_nick + ")" + info.name;
		}
	}

	void OnDestroy() {
		if (AllianceCreateAndJoinService.hasIntance()) {
			AllianceCreateAndJoinService.instance.removeEventListener("ON_GET_ALLIANCE_SIMPLE_INFO", onGetUnionNick);
		}
	}
}

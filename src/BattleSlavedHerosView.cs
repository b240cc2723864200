/*
 * Shows the user uid's description line and a list of simple info for the ids in heroList. Start
 * asks for the user's own info if userInfo is absent, then always asks for heroList's info and
 * keeps the returned transaction index. Both handlers listen on the same event name, so each reply
 * reaches both. onGetUserSimpleInfo accepts a reply only when its first uin equals uid.
 * onGetSlavedHeroInfo accepts only the reply with the stored transaction index, and only when its
 * count and first uin match heroList.
 */
using System.Collections.Generic;
using UnityEngine;
using data;

public class BattleSlavedHerosView : MonoBehaviour {
	public int uid;
	public UserSimpleInfo userInfo;
	public List<int> heroList;
	private uint _transDex;

	public static BattleSlavedHerosView create() {
		GameObject prefab = Resources.Load<GameObject>("ui/battle/BattleSlavedHerosView");
		GameObject go = Instantiate(prefab) as GameObject;
		return go.GetComponent<BattleSlavedHerosView>();
	}

	void Start() {
		if (userInfo == null) {
			AllianceCreateAndJoinService.instance.addEventListener("ON_GET_USER_SIMPLE_INFO", onGetUserSimpleInfo);
			AllianceCreateAndJoinService.instance.reqUserSimpleInfo(new List<int> { uid });
		}
		refreshView();

		AllianceCreateAndJoinService.instance.addEventListener("ON_GET_USER_SIMPLE_INFO", onGetSlavedHeroInfo);
		_transDex = AllianceCreateAndJoinService.instance.reqUserSimpleInfo(heroList);
	}

	private void onGetSlavedHeroInfo(TEvent e) {
		if (e.transDex != _transDex) {
			return;
		}

		List<UserSimpleInfo> infos = e.data as List<UserSimpleInfo>;
		if (infos.Count > 0 && heroList.Count == infos.Count && infos[0].uin == heroList[0]) {
			transform.Find("Panel/mask/list").GetComponent<SimpleVList>().dataProvider = DataProviderUtil.getDataProvier(infos);
		}
	}

	void OnDestroy() {
		AllianceCreateAndJoinService.instance.removeEventListener("ON_GET_USER_SIMPLE_INFO", onGetSlavedHeroInfo);
		AllianceCreateAndJoinService.instance.removeEventListener("ON_GET_USER_SIMPLE_INFO", onGetUserSimpleInfo);
	}

	private void onGetUserSimpleInfo(TEvent e) {
		List<UserSimpleInfo> infos = e.data as List<UserSimpleInfo>;
		if (infos.Count > 0 && infos[0].uin == uid) {
			userInfo = infos[0];
			refreshView();
		}
	}

	private void refreshView() {
		// The description text depends on whether uid is an alliance member. It stays empty until
		// userInfo has arrived.
		bool isAllianceMember = AllianceCreateAndJoinService.instance.getIsAllianceMember(uid);
		if (userInfo != null) {
			GetTText("Panel/descTxt").text = !isAllianceMember ? LM.getText("com@defeatToSaveHero2", userInfo.name)
				: LM.getText("com@userSlavedHeros", userInfo.name);
		}
		else {
			GetTText("Panel/descTxt").text = string.Empty;
		}
	}

	public void close() {
		Destroy(gameObject);
	}
}

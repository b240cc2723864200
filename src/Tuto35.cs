/*
 * Requires an info view click, highlights the award list inside the monster award view, and ends
 * in one of two ways.
 */
using UnityEngine;

//在位置14击败城里的怪物，领取奖励
public class Tuto35:ATuto {
    public Tuto35():base() {
    }

    protected override void initData() {
        base.initData();
        _vo.needClickInfoView = true;
    }

    protected override UnityEngine.GameObject getHighLightObject() {
        var listView = GameObject.Find("ShowMonsterAwardListView(Clone)/Panel/Mask/List");
        if (listView == null) return null;
        return listView;
    }

    public override bool isComplete() {
        var listView = GameObject.Find("ShowMonsterAwardListView(Clone)/Panel");
        var s = (GameObject.Find("ShowMonsterAwardListView(Clone)") == null && LoginService.Instance.loginInfo.home_user_data.building_info.inside_monster_info.clear_pos.IndexOf(14) != -1);
        // With the panel gone, the step ends if the view is closed and position 14 is in
        // clear_pos; with the panel shown, it waits for _infoViewClicked.
        if (listView == null) return s;
        return _infoViewClicked;
    }
}

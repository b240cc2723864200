/*
 * Highlights the award view's button and ends once that view is closed and clear_pos in the login
 * data contains position 14.
 */
using UnityEngine;

public class Tuto36:ATuto {
    public Tuto36():base() {
    }

    protected override UnityEngine.GameObject getHighLightObject() {
        var go = GameObject.Find("ShowMonsterAwardListView(Clone)/Panel/Button");
        return go;
    }

    public override bool isComplete() {
        return (GameObject.Find("ShowMonsterAwardListView(Clone)") == null && LoginService.Instance.loginInfo.home_user_data.building_info.inside_monster_info.clear_pos.IndexOf(14) != -1);
    }
}

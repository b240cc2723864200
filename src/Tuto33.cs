/*
 * Highlights the auto button of the battle troop view, removes any city monster view on start, and
 * ends once the battle troop session holds at least one entry.
 */
using UnityEngine;

public class Tuto33:ATuto {
    public Tuto33():base() {
    }

    protected override UnityEngine.GameObject getHighLightObject() {
        return GameObject.Find("BattleTroopView(Clone)/Panel/horBtns/autoBtn");
    }

    protected override void onStart() {
        base.onStart();

        if (GameObject.Find("CityMonsterView(Clone)") != null)
            GameObject.Destroy(GameObject.Find("CityMonsterView(Clone)"));

        // The same check and removal run again after a delay of 1 through DelayCall.
        DelayCall.call((object p) => {
            if (GameObject.Find("CityMonsterView(Clone)") != null) GameObject.Destroy(GameObject.Find("CityMonsterView(Clone)"));
        }, 1, null);
    }

    public override bool isComplete() {
        bool batList = BattleTroopSession.instance.list != null;
        return batList && BattleTroopSession.instance.list.Count > 0;
    }
}

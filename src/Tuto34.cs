/*
 * Highlights the button in the battle troop view and ends once the monster award list view
 * appears.
 */
using UnityEngine;

public class Tuto34:ATuto {
    public Tuto34():base() {
    }

    protected override UnityEngine.GameObject getHighLightObject() {
        return GameObject.Find("BattleTroopView(Clone)/btns/Button");
    }

    public override bool isComplete() {
        return GameObject.Find("ShowMonsterAwardListView(Clone)") != null;
    }
}

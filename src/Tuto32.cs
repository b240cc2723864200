/*
 * Highlights the first attack button of the city monster view and ends once the battle troop view
 * opens.
 */
using UnityEngine;

public class Tuto32:ATuto {
    public Tuto32():base() {
    }

    protected override UnityEngine.GameObject getHighLightObject() {
        return GameObject.Find("CityMonsterView(Clone)/Panel/mask/content/btns/atkBtn1");
    }

    public override bool isComplete() {
        return GameObject.Find("BattleTroopView(Clone)") != null;
    }
}

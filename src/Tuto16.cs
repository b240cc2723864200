/*
 * Highlights the home button in the bottom menu and ends once no BaseQuestView(Clone) object
 * remains, the reverse of the check Tuto14 uses.
 */
using UnityEngine;

public class Tuto16:ATuto {
    public Tuto16():base() {
    }

    protected override UnityEngine.GameObject getHighLightObject() {
        var targetItem = GameObject.Find("BottomMenuView/bottomView/btns/homeBtn");
        if (targetItem == null) return null;
        return targetItem;
    }

    public override bool isComplete() {
        return GameObject.Find("BaseQuestView(Clone)") == null;
    }
}

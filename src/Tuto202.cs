/*
 * Closes every popup when the step starts, then keeps highlighting the home button; isComplete
 * always returns false, so this step never finishes through its own check.
 */
using UnityEngine;

public class Tuto202 : ATuto {
    public Tuto202() : base() {
    }

    protected override UnityEngine.GameObject getHighLightObject() {
        var targetItem = GameObject.Find("BottomMenuView/bottomView/btns/homeBtn");
        if (targetItem == null) return null;
        
        return targetItem;
    }

    public override bool isComplete() {
        return false;
    }

    protected override void onStart() {
        var cmd = new DestroyAllPopupViewsCommand();
        cmd.excute(null);
    }
}

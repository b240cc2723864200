/*
 * Highlights the home button after recruiting and ends once the military factories view is no
 * longer in the scene; 军工 holds that absence check.
 */
using UnityEngine;

// 招兵结束

public class Tuto29 : ATuto {
    public Tuto29():base() {
    }

    protected override UnityEngine.GameObject getHighLightObject() {
        var targetItem = GameObject.Find("BottomMenuView/bottomView/btns/homeBtn");
        if (targetItem == null) return null;

        return targetItem;
    }

    public override bool isComplete() {
        var 军工 = GameObject.Find("MilitaryFactoriesView(Clone)") == null;
        if (MilitaryTroopService.GetInstance.GetALLUnitCount() > 0)
        {
            if (军工) return true;
        }
        return 军工;
    }
}

/*
 * Turns on the info view click requirement, highlights the fourth resource button of the top menu,
 * and ends when the inherited _infoViewClicked flag is true.
 */
using UnityEngine;

using UnityEngine.UI;

//领取宝石
public class Tuto37:ATuto {
    public Tuto37():base() {
    }

    protected override void initData() {
        base.initData();
        _vo.needClickInfoView = true;
    }

    protected override UnityEngine.GameObject getHighLightObject() {
        var go = GameObject.Find("TopMenuView/Panel/sourcePanel/Button_Resource4");
        if (go == null) return null;

        return go;
    }

    public override bool isComplete() {
        return _infoViewClicked;
    }
}

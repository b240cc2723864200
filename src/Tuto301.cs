/*
 * Closes all popups on start, highlights the home button in the bottom menu, and ends once the
 * inherited _infoViewClicked flag becomes true.
 */
using UnityEngine;

//点开侦察机派遣出去之后的工作状态
public class Tuto301:ATuto {

    public Tuto301():base() {
    }

    protected override UnityEngine.GameObject getHighLightObject() {
        return GameObject.Find("BottomMenuView/bottomView/btns/homeBtn");
    }

    public override bool isComplete() {
        return _infoViewClicked;
    }

    protected override void onStart() {
        var cmd = new DestroyAllPopupViewsCommand();
        cmd.excute(null);
    }
}

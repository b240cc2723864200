/*
 * Sets no highlight target; the step ends when the inherited _infoViewClicked flag becomes true.
 */
using UnityEngine;

public class Tuto18:ATuto {
    public Tuto18():base() {
    }

    protected override UnityEngine.GameObject getHighLightObject() {
        return null;
    }

    //点击资源建筑升级按钮后，已经建造好的资源建筑的详情面板界面显示为终止界面。结束引导。
    public override bool isComplete() {
        return _infoViewClicked;
    }
}

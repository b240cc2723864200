/*
 * No highlight is set; completion simply follows the inherited _infoViewClicked flag.
 */
using UnityEngine;

//造神社2 点建筑的采集按钮，查看详情界面
public class Tuto201:ATuto {
    public Tuto201():base() {
    }

    protected override UnityEngine.GameObject getHighLightObject() {
        return null;
    }

    public override bool isComplete() {
        return _infoViewClicked;
    }
}

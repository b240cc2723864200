/*
 * No target is highlighted; the step finishes once the inherited _infoViewClicked flag is set.
 */
using UnityEngine;

//造神社3 点庚金神社的采集按钮，查看详情界面
public class Tuto30:ATuto {
    public Tuto30():base() {
    }

    protected override UnityEngine.GameObject getHighLightObject() {
        return null;
    }

    public override bool isComplete() {
        return _infoViewClicked;
    }
}

/*
 * Sets no highlight and ends when the inherited _infoViewClicked flag turns true.
 */
using UnityEngine;

//造完神社 查看详情界面
public class Tuto3:ATuto {
    public Tuto3():base() {
    }

    protected override UnityEngine.GameObject getHighLightObject() {
        return null;
    }

    public override bool isComplete() {
        return _infoViewClicked;
    }
}

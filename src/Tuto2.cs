/*
 * Has no highlight target and finishes only when the inherited _infoViewClicked flag is true.
 */
using UnityEngine;

//造庚金神社，采集界面
public class Tuto2:ATuto {
    public Tuto2():base() {
    }

    protected override UnityEngine.GameObject getHighLightObject() {
        return null;
    }

    public override bool isComplete() {
        return _infoViewClicked;
    }
}

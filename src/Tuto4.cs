/*
 * No highlight target is given; completion tracks the inherited _infoViewClicked flag.
 */
using UnityEngine;

//点资源建造的[升级]按钮
public class Tuto4:ATuto {
    public Tuto4():base() {
    }

    protected override UnityEngine.GameObject getHighLightObject() {
        return null;
    }

    public override bool isComplete() {
        return _infoViewClicked;
    }
}

/*
 * Sets no highlight target, and its isComplete check always returns true.
 */
using UnityEngine;

public class Tuto38 : ATuto
{
    public Tuto38()
        : base()
    {
    }

    protected override UnityEngine.GameObject getHighLightObject() {
        return null;
    }

    public override bool isComplete() {
        return true;
    }
}

/*
 * Highlights the button on the suggested base quest view and ends as soon as a
 * BuildIndicator(Clone) object exists in the scene.
 */
using UnityEngine;

public class Tuto17:ATuto {
    public Tuto17():base() {
    }

    protected override UnityEngine.GameObject getHighLightObject() {
        var targetItem = GameObject.Find("SuggestBaseQuestView/Panel/Button");
        if (targetItem == null) return null;
        return targetItem;
    }

    public override bool isComplete() {
        return GameObject.Find("BuildIndicator(Clone)") != null;
    }
}

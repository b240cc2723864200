/*
 * Points the player at the first quest type entry in the quest type list, and counts the step done
 * once a BaseQuestView(Clone) object exists.
 */
using UnityEngine;

public class Tuto14:ATuto {
    public Tuto14():base() {
    }

    protected override UnityEngine.GameObject getHighLightObject() {
        var targetItem = GameObject.Find("QuestTypeView(Clone)/Panel/mask/list/QuestTypeRender1");
        if (targetItem == null) return null;
        return targetItem;
    }

    public override bool isComplete() {
        return GameObject.Find("BaseQuestView(Clone)") != null;
    }
}

/*
 * Highlights the building area at place ID 14 and ends as soon as the building choice view opens.
 */
using UnityEngine;

//建造通CY提供商会
public class Tuto39:ATuto {
    public Tuto39():base() {
    }

    protected override UnityEngine.GameObject getHighLightObject() {
        var targetCity = getBuildingAreaByPlaceID(14);
        return targetCity;
    }

    public override bool isComplete() {
        return GameObject.Find("ChooseBuildingView(Clone)") != null;
    }
}

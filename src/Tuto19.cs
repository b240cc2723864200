/*
 * Highlights the building area returned for place ID 30 and ends once the
 * ChooseBuildingView(Clone) window has opened.
 */
using UnityEngine;

//造庚金神社
public class Tuto19:ATuto {
    public Tuto19():base() {
    }

    protected override UnityEngine.GameObject getHighLightObject() {
        var targetCity = getBuildingAreaByPlaceID(30);
        return targetCity;
    }

    public override bool isComplete() {
        return GameObject.Find("ChooseBuildingView(Clone)") != null;
    }
}

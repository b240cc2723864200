/*
 * Has no highlight; on start it moves the main camera to the area at place ID 14 and turns off
 * user interruption, ending on _infoViewClicked.
 */
using UnityEngine;

public class Tuto23:ATuto {
    public Tuto23():base() {
    }

    protected override UnityEngine.GameObject getHighLightObject() {
        return null;
    }

    public override bool isComplete() {
        return _infoViewClicked;
    }

    protected override void onStart() {
        var targetCity = getBuildingAreaByPlaceID(14);
        Camera.main.GetComponent<MoveToBuilding>().moveToTarget(targetCity, 6, null);

        Camera.main.GetComponent<MoveToBuilding>().canInterruputByUser = false;
    }
}

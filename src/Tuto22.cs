/*
 * Closes all popups on start, then highlights the accelerate button of the first generic progress
 * row; the step ends when building 29 exists with status 0.
 */
using UnityEngine;

using UnityEngine.UI;

//升级神社4,加速升级神社
public class Tuto22:ATuto {
    public Tuto22():base() {
    }

    protected override void onStart() {
        var cmd = new DestroyAllPopupViewsCommand();
        cmd.excute(null);
    }

    protected override UnityEngine.GameObject getHighLightObject() {
        var targetItem = GameObject.Find("SCProgressView/mask/list/SCGenericRender(Clone)/accBtn");
        if (targetItem == null) return null;

        return targetItem;
    }

    public override bool isComplete() {
        // A null result from the service keeps the step open, as does any status other than 0.
        var buildingParameter = BuildingService.instance.getBuildingBaseInfoByID(29);
        if (buildingParameter != null && buildingParameter.status == 0)
            return true;

        return false;
    }
}
